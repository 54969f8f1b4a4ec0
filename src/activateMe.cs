using UnityEngine;

public class activateMe : MonoBehaviour {

	// Use this for initialization
	void Start () {

		Invoke ("av", 0.5f) ;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Invoked 0.5 s after Start so the child Projector turns on after a short delay.
	/// </summary>
	public void av()
	{
		GetComponentInChildren<Projector> ().enabled = true;
	}
}
