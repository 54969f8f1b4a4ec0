using UnityEngine;

public class StartMangarLevelFour : MonoBehaviour {
	public static bool help;
}
