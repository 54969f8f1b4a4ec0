using UnityEngine;

public class StartManagerLeveltwo : MonoBehaviour {
	public static bool help;
}
