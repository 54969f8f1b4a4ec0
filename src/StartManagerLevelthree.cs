using UnityEngine;

public class StartManagerLevelthree : MonoBehaviour {
	public static bool help;
}
