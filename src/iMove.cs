using UnityEngine;

/// <summary>
/// Walks from waypoint to waypoint, facing the next one and waiting StopAtPoint seconds at each;
/// it stops after the last point.
/// </summary>
public class iMove : MonoBehaviour {
	public Transform[] Points;
	public float[] StopAtPoint;
	public int currentPoint;
	public float Speed = 2;

	bool walking;
	float waited;

	void Start () {
		StartMove();
	}

	public void StartMove ()
	{
		walking = true;
	}

	public void NextWaypoint ()
	{
		currentPoint++;
		waited = 0;
	}

	public void PlayWalk ()
	{
		GetComponent<Animation>().CrossFade("Walk");
	}

	public void ChangeSpeed (float speed)
	{
		Speed = speed;
	}

	void Update () {
		if(!walking)
		{
			return;
		}
		if(currentPoint >= Points.Length)
		{
			walking = false;
			return;
		}

		Vector3 target = Points[currentPoint].position;
		Vector3 toTarget = target - transform.position;
		float step = Speed * Time.deltaTime;
		if(toTarget.magnitude > step)
		{
			transform.LookAt(target);
			transform.position += toTarget.normalized * step;
			return;
		}

		transform.position = target;
		waited += Time.deltaTime;
		if(waited >= StopAtPoint[currentPoint])
		{
			NextWaypoint();
		}
	}
}
