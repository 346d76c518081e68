/*
 * Each frame, shifts the object's Y position by the mouse-wheel axis value, keeping X and Z.
 */
using UnityEngine;

public class ScrollCamera : MonoBehaviour
{
	public virtual void Start() {}
	
	public virtual void Update() {
		float zoom=transform.position.y + Input.GetAxis("Mouse ScrollWheel");
		Vector3 position=transform.position;
		position.y=zoom;
		transform.position=position;
	}
	
	public virtual void Main(){}
}
