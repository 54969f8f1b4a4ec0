/*
 * Launches a drone bullet toward the object named Point with force proportional to the distance,
 * and destroys it two seconds later. On hitting Player it takes 3 health and fails the level at 1
 * or less.
 */
using UnityEngine;

public class dronebulletmanage : MonoBehaviour 
{

	//Bullet Settings
	public float anglechange;
	public GameObject sparkbullet;
	public float projectileSpeed = 100;

	void Start()
	{
		
		if (GameObject.Find ("Player")) {

			//Settings
			anglechange = Random.Range (0.5f, 1.5f);
			Vector3 target = GameObject.Find("Point").transform.position;//here "point" is the direction where bullet has to fire
			Vector3 motion = new Vector3(transform.position.x,transform.position.y,transform.position.z + anglechange);
			Vector3 velocity = target - motion;
			GetComponent<Rigidbody>().AddForce(velocity * projectileSpeed);
			Destroy(gameObject, 2);

		}
	}

	void OnCollisionEnter(Collision col) 
	{
		if (col.gameObject.name == "Player") 
		{
			// From 100, the thirty-third hit leaves 1 and triggers failure.
			UserInterface.healthOfPlayer-=3;
			if (UserInterface.healthOfPlayer <= 1) 
			{
				Instantiate (sparkbullet, transform.position, Quaternion.identity);
				Time.timeScale = 0;
				GameObject.Find ("User Interface").GetComponent<UserInterface> ().LevelFailDelayFun ();
			}
		}
	}
}
