using UnityEngine;

public class startmangaerlevelfive : MonoBehaviour {
	public static bool help;
}
