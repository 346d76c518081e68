/*
 * Draws a title texture over an 824 by 768 area at the top-left of the screen, then lays five
 * captioned buttons over fixed rectangles of it.
 */
using UnityEngine;

public enum Fade {In, Out}
public class TitleScreen : MonoBehaviour
{
	public Texture titleScreen;

	public virtual void Start() {}
	
	public virtual void Update() {}
	
	public virtual void OnGUI()
	{
		GUI.Label(new Rect(0,0,824,768), titleScreen);
		GUI.Button(new Rect(0,70,824,460), "game");
		GUI.Button(new Rect(430,533,392,159), "game2");
		GUI.Button(new Rect(10,532,414,208), "logo");
		GUI.Button(new Rect(456,696,307,28), "quasatec");
		GUI.Button(new Rect(433,724,353,28), "music");
	}
	
	public virtual void Main(){}
}
