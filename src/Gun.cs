using UnityEngine;

/// <summary>
/// The player's rifle; Shoot is the Fire button.
/// </summary>
public class Gun : MonoBehaviour {
	public GameObject Bullet;

	public void Shoot ()
	{
		Instantiate(Bullet, transform.position, transform.rotation);
	}
}
