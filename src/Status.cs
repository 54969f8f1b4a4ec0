using UnityEngine;

/// <summary>
/// A character's health. At 0 or below it dies once: it stops walking and plays "Die", with the
/// suffix appended when it is not 0 ("Die2" for a head hit).
/// </summary>
public class Status : MonoBehaviour {
	public int HP = 100;

	bool dead;

	public void ApplyDamage (int damage, Vector3 force)
	{
		ApplyDamage(damage, force, 0);
	}

	public void ApplyDamage (int damage, Vector3 force, int suffix)
	{
		HP -= damage;
		if(HP > 0 || dead)
		{
			return;
		}
		dead = true;
		if(GetComponent<iMove>())
		{
			GetComponent<iMove>().enabled = false;
		}
		if(GetComponent<Animation>())
		{
			GetComponent<Animation>().CrossFade(suffix == 0 ? "Die" : "Die" + suffix);
		}
	}
}
