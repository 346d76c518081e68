/*
 * Serializable data: a level's lists of thread and message IDs, plus two conversation types
 * sharing the same arrays and progress, done and critical flags; only Thread tracks whether
 * comments are open.
 */
using UnityEngine;

[System.Serializable]
public class LevelThreads
{
	public int[] threadIDs = new int[0];
	public int[] msgIDs = new int[0];
}

[System.Serializable]
public class Thread
{
	public bool critical;
	public bool done;
	
	public int progress = 0;
	
	public bool newComment = false;
	public bool commentsOpen = false;
	
	[Multiline]
	public string[] text = new string[0];
	
	public int[] owner = new int[0];
	
	public string[] buttons = new string[0];
	public int[] shift = new int[0];
	/// <summary>
	/// timer and stop have no initializer, so unlike the other arrays they start null when created
	/// in code.
	/// </summary>
	public float[] timer;
	public bool[] stop;
	public string[] timeStamp = new string[0];
	
	public int last;
}

[System.Serializable]
public class MsgThread
{
	public bool critical;
	public bool done;
	
	public int progress = 0;
	
	public bool newMsg = false;
	
	[Multiline]
	public string[] text = new string[0];

	public int[] owner = new int[0];
	
	public string[] buttons = new string[0];
	public int[] shift = new int[0];
	public float[] timer;
	public bool[] stop;
	public string[] timeStamp = new string[0];
	
	public int last;
}
