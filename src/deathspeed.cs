using UnityEngine;

public class deathspeed : MonoBehaviour {

	public AnimationClip death;

	// Use this for initialization
	void Start () {
		
		// The death clip plays once at half speed and holds its last frame instead of looping.
		gameObject.GetComponent<Animation>()[death.name].wrapMode = WrapMode.ClampForever;

		gameObject.GetComponent<Animation>()[death.name].speed = 0.5f;
		gameObject.GetComponent<Animation>().Play(death.name);
		
	}
}
