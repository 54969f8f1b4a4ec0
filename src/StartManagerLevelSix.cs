using UnityEngine;

public class StartManagerLevelSix : MonoBehaviour {
	public static bool help;
}
