/*
 * Moves the action camera so it rides behind a fired bullet and then cuts to the target. Shoot
 * resets the camera and places it behind the bullet. FirstDetected and TargetDetected lock look-at
 * and follow onto the bullet with an action shot and slow motion. TargetHited turns off the motion
 * blur and moves following onto the struck target. Each override returns early when ActionCam is
 * missing, and otherwise ends by calling the base preset.
 */
using UnityEngine;

public class AP_BulletFollowPreset : AS_ActionPreset
{
	public override void Shoot(GameObject bullet)
	{
		if(!ActionCam) return;
		
		// Clearing InAction lets the next FirstDetected start a fresh action sequence for this
		// bullet.
		ActionCam.InAction = false;
		ActionCam.ObjectLookAt = bullet;
		ActionCam.ObjectFollowing = bullet;
		// Subtracting forward puts the camera one unit behind the bullet, along its flight
		// direction.
		ActionCam.SetPosition(bullet.transform.position - bullet.transform.forward);
		
		base.Shoot(bullet);
	}
	
	public override void FirstDetected (AS_Bullet bullet, AS_BulletHiter target, Vector3 point)
	{
		if(!ActionCam) return;
		if(!ActionCam.InAction)
		{
			ActionCam.ObjectLookAt = bullet.gameObject;
			ActionCam.ObjectFollowing = bullet.gameObject;
			ActionCam.Follow = true;
			ActionCam.ActionBullet(1);
			ActionCam.SlowmotionNow(0.05f, 1);
		}
		
		base.FirstDetected(bullet, target, point);
	}
	
	public override void TargetDetected (AS_Bullet bullet, AS_BulletHiter target, Vector3 point)
	{
		if(!ActionCam) return;
		
		if(!ActionCam.HitTarget)
		{
			ActionCam.ObjectLookAt = bullet.gameObject;
			ActionCam.ObjectFollowing = bullet.gameObject;
			ActionCam.ActionBullet (10);
			ActionCam.SlowmotionNow(0.05f, 1f);
			
			ActionCam.Follow = true;
		}
		
		base.TargetDetected(bullet, target, point);
	}
	
	public override void TargetHited (AS_Bullet bullet, AS_BulletHiter target, Vector3 point)
	{
		if(ActionCam)
		{
			ActionCam.GetComponent<MotionBlur>().enabled = false;
		}
		
		if(!ActionCam) return;
		ActionCam.Follow = false;
		ActionCam.ObjectFollowing = target.gameObject;
		ActionCam.ActionBullet (5);
		ActionCam.SlowmotionNow(0.05f,1);
		
		base.TargetHited(bullet, target, point);
	}
}
