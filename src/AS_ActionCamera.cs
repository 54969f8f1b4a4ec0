using UnityEngine;

/// <summary>
/// The action view: follows and looks at what the presets hand it, switches its Camera on for a
/// while, and slows time for the shot. Its timers run on unscaled time.
/// </summary>
public class AS_ActionCamera : MonoBehaviour {
	public bool InAction;
	public bool HitTarget;
	public bool Follow;
	public GameObject ObjectLookAt;
	public GameObject ObjectFollowing;

	GameObject followed;
	Vector3 offset;
	bool lookAtPositionSet;
	Vector3 lookAtPosition;
	float viewTime;
	float slowTime;
	float slowScale = 1;
	bool easing;

	/// <summary>
	/// Puts the camera at position; while Follow it keeps this offset from ObjectFollowing.
	/// </summary>
	public void SetPosition (Vector3 position) {
		transform.position = position;
		followed = ObjectFollowing;
		if(followed)
		{
			offset = position - followed.transform.position;
		}
	}

	/// <summary>
	/// The point looked at while ObjectLookAt is null.
	/// </summary>
	public void SetLookAtPosition (Vector3 position) {
		lookAtPosition = position;
		lookAtPositionSet = true;
	}

	/// <summary>
	/// The action view is on for that many unscaled seconds, then off.
	/// </summary>
	public void ActionBullet (float seconds) {
		GetComponent<Camera>().enabled = true;
		viewTime = seconds;
	}

	/// <summary>
	/// Eases the time scale to scale, and sets it back to 1 after that many unscaled seconds.
	/// </summary>
	public void Slowmotion (float scale, float seconds) {
		slowScale = scale;
		slowTime = seconds;
		easing = true;
	}

	public void SlowmotionNow (float scale, float seconds) {
		Slowmotion(scale, seconds);
		easing = false;
		Time.timeScale = scale;
	}

	public void ClearTarget () {
		ObjectLookAt = null;
		ObjectFollowing = null;
		Follow = false;
		viewTime = 0;
		GetComponent<Camera>().enabled = false;
	}

	public void TimeSet (float scale) {
		Time.timeScale = scale;
	}

	public void ac () {
		viewTime = 0;
		GetComponent<Camera>().enabled = true;
	}

	void Update () {
		if(viewTime > 0)
		{
			viewTime -= Time.unscaledDeltaTime;
			if(viewTime <= 0)
			{
				GetComponent<Camera>().enabled = false;
			}
		}
		if(slowTime > 0)
		{
			slowTime -= Time.unscaledDeltaTime;
			if(slowTime <= 0)
			{
				Time.timeScale = 1;
			}
			else if(easing)
			{
				Time.timeScale += (slowScale - Time.timeScale) * System.Math.Min(1f, Time.unscaledDeltaTime * 5);
			}
		}
	}

	void LateUpdate () {
		if(followed != ObjectFollowing)
		{
			followed = ObjectFollowing;
			if(followed)
			{
				offset = transform.position - followed.transform.position;
			}
		}
		if(Follow && followed)
		{
			transform.position = followed.transform.position + offset;
		}

		GameObject look = ObjectLookAt;
		if(look)
		{
			// A ragdoll is seen through the object it names.
			AS_RagdollReplace ragdoll = look.GetComponent<AS_RagdollReplace>();
			if(ragdoll && ragdoll.LootAtObject)
			{
				look = ragdoll.LootAtObject;
			}
			transform.LookAt(look.transform);
		}
		else if(lookAtPositionSet)
		{
			transform.LookAt(lookAtPosition);
		}
	}
}
