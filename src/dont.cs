using UnityEngine;

public class dont : MonoBehaviour {

	// Use this for initialization
	void Awake () {
		// Keeps this object alive across level loads; a scene that contains it again creates
		// another copy.
		DontDestroyOnLoad (this.gameObject);
	
	}

}
