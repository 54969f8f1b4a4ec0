/*
 * Handles a bullet striking a body part. For an Enemy-tagged part it scores the kill and, on
 * Level1 only, stops the root's movement, plays a slowed Die animation and points the action
 * camera at the Bip001 child. A Civilian-tagged part sets a static flag and starts a delayed level
 * fail. Damage then goes to the root's Status, if it has one, before impact audio and base hit
 * handling.
 */
using UnityEngine;

public class Hit_Body : AS_BulletHiter 
{
	public UserInterface obj1;

	/// <summary>
	/// Static flag set when a civilian is shot; nothing in this class resets it.
	/// </summary>
	public static bool civiliankillsound = false;
	public override void OnHit (RaycastHit hit, AS_Bullet bullet)
	{
		obj1 = GameObject.Find ("User Interface").GetComponent<UserInterface> ();

		if (gameObject.tag == "Enemy") {
		
			if (Application.loadedLevelName.ToString ().Equals ("Level1")) {
					if (gameObject.transform.root.GetComponent<iMove> () != null) {

						// Speed goes to 0 and the movement components are disabled so the root
						// stops moving before the death animation.
						gameObject.transform.root.GetComponent<iMove> ().ChangeSpeed (0);
						gameObject.transform.root.GetComponent<iMove> ().enabled = false;
						gameObject.transform.root.GetComponent<iTween> ().enabled = false;
						
					}
		
					Animation anim = gameObject.transform.root.GetComponent<Animation> ();
					anim.CrossFade ("Die");
					// A speed of 0.4 plays Die at 40% of its normal rate.
					gameObject.transform.root.GetComponent<Animation> () ["Die"].speed = 0.4f;

					if (GameObject.FindGameObjectWithTag ("myActionCam") != null) {
						GameObject.FindGameObjectWithTag ("myActionCam").GetComponent<smoothlookAtCS> ().target = gameObject.transform.root.FindChild ("Bip001").transform;

					}


			}
		

			obj1.scorefun ();
			}
			if (gameObject.tag == "Civilian") {
			civiliankillsound = true;
			obj1.LevelFailDelayFun();
				
			}

                
            
		if(RootObject.GetComponent<Status>()) 
		{
            RootObject.GetComponent<Status>().ApplyDamage(bullet.Damage,bullet.transform.forward*bullet.HitForce);
        }
        
		AddAudio(hit.point);

		base.OnHit(hit,bullet);
	}
}
