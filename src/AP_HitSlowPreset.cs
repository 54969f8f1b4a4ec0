/*
 * Keeps the camera trailing the bullet and slows time hardest just before impact. Shoot resets
 * InAction and Follow, and FirstDetected places the camera beside and behind the bullet with mild
 * slow motion. TargetDetected places it on the bullet again with a stronger slowdown and a longer
 * action shot. TargetHited releases both tracked objects for a short closing slowdown. The detect
 * and hit steps act only while ActionCam.HitTarget is false.
 */
using UnityEngine;

public class AP_HitSlowPreset : AS_ActionPreset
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
			ActionCam.SetPosition(bullet.transform.position + bullet.transform.right - bullet.transform.forward * 2);
			ActionCam.Slowmotion(0.5f, 10);
		}
		
		base.FirstDetected(bullet, target, point);
	}
	
	public override void TargetDetected (AS_Bullet bullet, AS_BulletHiter target, Vector3 point)
	{
		if(!ActionCam) return;
		
		if(!ActionCam.HitTarget)
		{
			ActionCam.ObjectFollowing = bullet.gameObject;
			ActionCam.ObjectLookAt = bullet.gameObject;
			ActionCam.SlowmotionNow(0.08f, 3f);
			// Same right-and-two-back offset as FirstDetected, computed again from the bullet's
			// current position.
			ActionCam.SetPosition(bullet.transform.position + bullet.transform.right - bullet.transform.forward * 2);
			ActionCam.ActionBullet (10f);
		}
		
		base.TargetDetected(bullet, target, point);
	}
	
	public override void TargetHited (AS_Bullet bullet, AS_BulletHiter target, Vector3 point)
	{
		if(!ActionCam) return;
		
		if(!ActionCam.HitTarget)
		{
			ActionCam.Follow = true;
			ActionCam.ObjectFollowing = null;
			ActionCam.ObjectLookAt = null;
			ActionCam.ActionBullet (3);
			ActionCam.SlowmotionNow(0.1f,3);
		}
		
		base.TargetHited(bullet, target, point);
	}
}
