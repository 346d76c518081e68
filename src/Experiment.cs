/*
 * Two structurally identical serializable classes hold conversation data as parallel arrays; the
 * component keeps arrays of each and logs one entry per Space press.
 */
using UnityEngine;
using System;

[Serializable]
public class thread
{
	public int progress;
	public string[] text = new string[0];
	public int[] owner = new int[0];
	public string[] buttons = new string[0];
	public int[] shift = new int[0];
}

[Serializable]
public class msgThread
{
	public int progress;
	public string[] text = new string[0];
	public int[] owner = new int[0];
	public string[] buttons = new string[0];
	public int[] shift = new int[0];
}

[Serializable]
public class Experiment : MonoBehaviour
{
	public thread[] threads = new thread[0];
	public msgThread[] msgThreads = new msgThread[0];

	void Update()
	{
		// Both indexes are fixed at zero, so msgThreads and its first text array must be
		// non-empty.
		if (Input.GetKeyDown(KeyCode.Space))
		{
			Debug.Log(msgThreads[0].text[0]);
		}
	}

	void Main()
	{
	}
}
