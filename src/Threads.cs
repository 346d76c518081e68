using UnityEngine;

public class Threads : MonoBehaviour
{
	public FeedGUI feedGUI;
	
	public virtual void Main()
	{
		// Sets "text" through the Boo runtime at run time, since the element type is not known
		// until then.
		Boo.Lang.Runtime.RuntimeServices.SetProperty(feedGUI.threads[0], "text", new string[] {"one", "two", "three", "four"});
	}
}
