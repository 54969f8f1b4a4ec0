using UnityEngine;

public class deathspeed : MonoBehaviour {

	public AnimationClip death;

	// Use this for initialization
	void Start () {
		
		// The death clip plays once at half speed and stops on its last frame instead of looping.
		gameObject.GetComponent<Animation>()[death.name].wrapMode = WrapMode.Once;

		gameObject.GetComponent<Animation>()[death.name].speed = 0.5f;
		gameObject.GetComponent<Animation>().Play(death.name);
		
	}
}
