/*
 * Shows a 100 by 100 scroll view holding a string that buttons can clear or lengthen, plus a
 * draggable window with two columns of buttons.
 */
using UnityEngine;

public class GUIManager : MonoBehaviour
{
	public Rect windowSize = new Rect(60, 60, 250, 250);
	
	public Vector2 scrollPos;
	
	public string longString = "This is a somewhat long string; it has some length. ";
	
	public virtual void OnGUI()
	{
		scrollPos = GUILayout.BeginScrollView(scrollPos, GUILayout.Width (100), GUILayout.Height(100));
		GUILayout.Label(longString);
		
		// The && short-circuits, so the Clear button is not drawn at all while the string is
		// empty.
		if (longString.Length > 0 &&
				GUILayout.Button("Clear"))
			longString = "";
			
		GUILayout.EndScrollView();
		
		if (GUILayout.Button("Add More Text"))
			longString += "Another line for you. ";
		
		// Storing the returned rect keeps the position that GUI.DragWindow sets.
		windowSize = GUI.Window(0, windowSize, windowID => MyWindow(), "Window of things");
	}
	
	public virtual void MyWindow()
	{
		GUILayout.Label("this window");
		GUILayout.BeginHorizontal();{
			GUILayout.BeginVertical();{
				GUILayout.Label("column1");
				GUILayout.Button("button1");
				GUILayout.Button("button2");
			}GUILayout.EndVertical();
			GUILayout.Space(15);
			GUILayout.BeginVertical();{
				GUILayout.Label("column2");
				GUILayout.Button("button3");
				GUILayout.Button("button4");
			}GUILayout.EndVertical();
		}GUILayout.EndHorizontal();
		
		GUI.DragWindow();
	}

	public virtual void Main(){}
}
