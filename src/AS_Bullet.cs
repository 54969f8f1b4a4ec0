using UnityEngine;

/// <summary>
/// A shot that flies straight along its forward, casting a ray ahead each frame and telling its
/// action preset what it sees and what it hits.
/// </summary>
public class AS_Bullet : MonoBehaviour {
	public int Damage = 100;
	public float HitForce = 50;
	public float Speed = 300;
	public AS_ActionPreset ActionPreset;

	const float DetectRange = 500;
	const float LifeTime = 5;

	bool detected;

	void Start () {
		if(ActionPreset == null)
		{
			ActionPreset = FindObjectOfType<AS_ActionPreset>();
		}
		ActionPreset.Shoot(gameObject);
		// A bullet that hits nothing is gone after LifeTime seconds.
		Destroy(gameObject, LifeTime);
	}

	void Update () {
		float step = Speed * Time.deltaTime;
		RaycastHit hit;
		if(Physics.Raycast(transform.position, transform.forward, out hit, DetectRange))
		{
			AS_BulletHiter target = hit.collider.GetComponent<AS_BulletHiter>();
			if(target)
			{
				if(!detected)
				{
					detected = true;
					ActionPreset.FirstDetected(this, target, hit.point);
				}
				ActionPreset.TargetDetected(this, target, hit.point);

				// The hit lies within this frame's step.
				if(hit.distance <= step)
				{
					Destroy(gameObject);
					ActionPreset.TargetHited(this, target, hit.point);
					target.OnHit(hit, this);
					return;
				}
			}
		}
		transform.position += transform.forward * step;
	}
}
