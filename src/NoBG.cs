/*
 * Sets the attached camera to clear nothing each frame, leaving earlier pixels on screen.
 */
using UnityEngine;

public class NoBG : MonoBehaviour
{
	public virtual void Start() {
		this.GetComponent<Camera>().clearFlags = CameraClearFlags.Nothing;
	}
	
	public virtual void Update() {}
	
	public virtual void Main(){}
}
