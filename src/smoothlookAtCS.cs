using UnityEngine;

/// <summary>
/// Turns smoothly toward target.
/// </summary>
public class smoothlookAtCS : MonoBehaviour {
	public Transform target;

	const float Damping = 6;

	void LateUpdate () {
		if(target)
		{
			Quaternion rotation = Quaternion.LookRotation(target.position - transform.position);
			transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * Damping);
		}
	}
}
