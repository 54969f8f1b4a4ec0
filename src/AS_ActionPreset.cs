using UnityEngine;

/// <summary>
/// Base of the action presets: a bullet reports its shot, its first sight of a target, each later
/// sight and the hit, and a preset frames them on the action camera.
/// </summary>
public class AS_ActionPreset : MonoBehaviour {
	public AS_ActionCamera ActionCam;

	void Start () {
		if(ActionCam == null)
		{
			ActionCam = FindObjectOfType<AS_ActionCamera>();
		}
	}

	public virtual void Shoot(GameObject bullet)
	{
		ActionCam.HitTarget = false;
	}

	public virtual void FirstDetected (AS_Bullet bullet, AS_BulletHiter target, Vector3 point)
	{
		ActionCam.InAction = true;
	}

	public virtual void TargetDetected (AS_Bullet bullet, AS_BulletHiter target, Vector3 point)
	{
	}

	public virtual void TargetHited (AS_Bullet bullet, AS_BulletHiter target, Vector3 point)
	{
		ActionCam.HitTarget = true;
	}
}
