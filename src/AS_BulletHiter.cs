using UnityEngine;

/// <summary>
/// A part that bullets can hit; RootObject is the character it belongs to.
/// </summary>
public class AS_BulletHiter : MonoBehaviour {
	public GameObject RootObject;
	public AudioClip HitSound;

	void Start () {
		if(RootObject == null)
		{
			RootObject = transform.root.gameObject;
		}
	}

	public virtual void OnHit (RaycastHit hit, AS_Bullet bullet)
	{
	}

	public void AddAudio (Vector3 point)
	{
		if(HitSound)
		{
			AudioSource.PlayClipAtPoint(HitSound, point);
		}
	}
}
