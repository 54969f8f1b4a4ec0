using UnityEngine;

/// <summary>
/// The end of the targets' path: a target that walks into it has escaped, and the level fails.
/// </summary>
public class EndPoint : MonoBehaviour {
	public static bool enemyescape;

	void OnTriggerEnter (Collider other) {
		if(other.transform.root.tag == "Enemy")
		{
			enemyescape = true;
			GameObject.Find ("User Interface").GetComponent<UserInterface> ().LevelFailDelayFun ();
		}
	}
}
