/*
 * Frames the shot from beside and behind the bullet with mild slow motion, then jumps to the
 * impact point. Shoot clears InAction and Follow, and FirstDetected offsets the camera and slows
 * time. TargetDetected drops the bullet as the subject and aims at the hit point. TargetHited
 * plays a short action shot with a stronger slowdown. The detect and hit steps change the camera
 * only while ActionCam.HitTarget is false.
 */
using UnityEngine;

public class AP_FastHit : AS_ActionPreset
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
			// Offset example: one unit to the bullet's right and two units back along its forward
			// axis, so the camera trails at a diagonal.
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
			// Both tracked objects are cleared before a fixed look-at point is set, so the shot is
			// anchored at the hit point instead of the bullet.
			ActionCam.ObjectFollowing = null;
			ActionCam.ObjectLookAt = null;
			ActionCam.SetLookAtPosition(point);
			ActionCam.SetPosition(point + bullet.transform.right - bullet.transform.forward * 2);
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
			ActionCam.SlowmotionNow(0.2f,3);
		}
		
		base.TargetHited(bullet, target, point);
	}
}
