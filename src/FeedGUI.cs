/*
 * A component whose only state is a Thread array, set from outside.
 */
using UnityEngine;

public class FeedGUI : MonoBehaviour
{
	public Thread[] threads;
}
