/*
 * Replaces the first feed thread's text with four fixed strings.
 */
using UnityEngine;

public class Threads : MonoBehaviour
{
	public FeedGUI feedGUI;
	
	public virtual void Main()
	{
		// Throws unless feedGUI is assigned and has a thread.
		feedGUI.threads[0].text = new string[] {"one", "two", "three", "four"};
	}
}
