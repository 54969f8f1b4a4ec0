using UnityEngine;

public class StartManagerLevelone : MonoBehaviour {
	public static bool help;
}
