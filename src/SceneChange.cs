/*
 * Draws one caption in the feed skin at full opacity, using depth -2 so it is drawn above GUI
 * scripts with higher depth.
 */
using UnityEngine;

public class SceneChange : MonoBehaviour
{
	public FeedGUI feedGUI;
	public GUISkin feedSkin;
	
	public virtual void OnGUI()
	{
		float alpha=1f;
		Color guiTemp = GUI.color;
		guiTemp.a = alpha;
		GUI.color = guiTemp;
		
		GUI.skin = feedSkin;
		GUI.depth = -2;
		
		GUI.Label(new Rect(400, 300, 200, 24), "Tuesday After School", "WhiteText");
	}
	
	
	public virtual void Main(){}
}
