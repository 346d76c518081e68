using UnityEngine;

[System.Serializable]
public class FadeInOut : MonoBehaviour
{
	public FeedGUI feedGUI;
	public GUISkin feedSkin;
	
	public string labelText = "Tuesday, April 19\nAfter School";
	public Texture2D fadeOutTexture;
	public float fadeSpeed = 0.3f;
	public int drawDepth = -2;
	
	private float alpha = 1.0f;
	private int fadeDir = -1;
	
	void Start()
	{
	}
	
	void OnGUI()
	{
		GUI.skin = feedSkin;
		
		// Starts at full opacity with fadeDir -1, so the screen fades in; at 0.3 per second a full
		// fade takes about 3.3 seconds. OnGUI runs once per event, so alpha steps on Repaint alone.
		if (Event.current.type == EventType.Repaint)
			alpha += fadeDir * fadeSpeed * Time.deltaTime;
		// Clamping keeps alpha in 0..1 so switching direction reverses at once instead of first
		// unwinding overshoot.
		alpha = Mathf.Clamp01(alpha);
		
		Color color = GUI.color;
		color.a = alpha;
		// The changed GUI colour alpha also applies to the label drawn after the texture.
		GUI.color = color;
		
		GUI.depth = drawDepth;

		GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), fadeOutTexture);
		
		GUI.Label(new Rect(40, 260, 768, 824), labelText, "WhiteText");
	}
	
	public void FadeIn()
	{
		fadeDir = -1;
	}
	
	public void FadeOut()
	{
		fadeDir = 1;
	}
	
	void Main()
	{
	}
}
