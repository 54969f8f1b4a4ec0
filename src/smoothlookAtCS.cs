using UnityEngine;

/// <summary>
/// Turns smoothly toward target.
/// </summary>
public class smoothlookAtCS : MonoBehaviour {
	public Transform target;
	public float damping = 6;

	void LateUpdate () {
		if(target)
		{
			Quaternion rotation = Quaternion.LookRotation(target.position - transform.position);
			transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * damping);
		}
	}
}
