using UnityEngine;

public class eng : MonoBehaviour {

	// Use this for initialization
	void Awake () {
		// Persists across scenes so loadlevel2 stays reachable after the scene changes.
		DontDestroyOnLoad (this.gameObject);
	
	}
	
	public void loadlevel2()
	{
		Application.LoadLevel ("Level2");
	}
}
