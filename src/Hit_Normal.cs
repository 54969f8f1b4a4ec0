/*
 * Any hit here sets the static attackoncar flag, plays impact audio, runs base handling, destroys
 * the bullet and starts the delayed level fail on the UserInterface.
 */
using UnityEngine;

public class Hit_Normal : AS_BulletHiter {

	public UserInterface obj1;
    public static bool attackoncar = false;

    public override void OnHit(RaycastHit hit,AS_Bullet bullet)
    {
		obj1 = GameObject.Find ("User Interface").GetComponent<UserInterface> ();
		attackoncar = true;
        AddAudio(hit.point);

        base.OnHit(hit,bullet);

		Destroy(bullet.gameObject);
		obj1.LevelFailDelayFun ();
    }
}
