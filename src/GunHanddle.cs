using UnityEngine;

public class GunHanddle : MonoBehaviour {
	/// <summary>
	/// The gun selected on the gun screen: 0 for the first, which is never sold, up to 5.
	/// </summary>
	public static int gunnumber;
}
