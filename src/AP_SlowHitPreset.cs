/*
 * Slows time heavily from first detection and splits the camera's attention between bullet and
 * target. Shoot resets InAction and Follow, and FirstDetected turns on following with
 * Slowmotion(0.1f, 25) without moving the camera. TargetDetected follows the target while looking
 * at the bullet. TargetHited turns the look-at onto the target for a shorter action shot. The
 * detect and hit steps change the camera only while ActionCam.HitTarget is false, and the print
 * calls log the target's name.
 */
using UnityEngine;

public class AP_SlowHitPreset : AS_ActionPreset
{
	public override void Shoot(GameObject bullet)
	{
		if(!ActionCam) return;
		
		ActionCam.InAction = false;
		ActionCam.Follow = false;
		
		base.Shoot(bullet);
	}
	
	public override void FirstDetected (AS_Bullet bullet, AS_BulletHiter target, Vector3 point)
	{
		if(!ActionCam) return;
		
		if(!ActionCam.InAction)
		{
			ActionCam.Follow = true;
			ActionCam.Slowmotion(0.1f, 25);
		}
		
		base.FirstDetected(bullet, target, point);
	}
	
	public override void TargetDetected (AS_Bullet bullet, AS_BulletHiter target, Vector3 point)
	{
		if(!ActionCam) return;

		if(!ActionCam.HitTarget)
		{
			// Follow and look-at get different objects here: ObjectFollowing is the target while
			// ObjectLookAt stays on the incoming bullet.
			ActionCam.ObjectFollowing = target.gameObject;
			ActionCam.ObjectLookAt = bullet.gameObject;
			ActionCam.SlowmotionNow(0.08f, 50);
			ActionCam.ActionBullet (10f);
		}


		base.TargetDetected(bullet, target, point);
		
		print("Target  5 "+ target.gameObject.name);
	}
	
	public override void TargetHited (AS_Bullet bullet, AS_BulletHiter target, Vector3 point)
	{
		if(!ActionCam) return;
		
		if(!ActionCam.HitTarget)
		{
			ActionCam.ObjectLookAt = target.gameObject;
			print("Target "+target.gameObject.name);
		
			print("Target  2 "+ target.gameObject.name);
			ActionCam.ActionBullet (5);
			ActionCam.SlowmotionNow(0.1F,3);
		}
		
		print("Target  3 "+ target.gameObject.name);

		base.TargetHited(bullet, target, point);
		
		print("Target  4 "+ target.gameObject.name);

		
	}
}
