using UnityEngine;

/// <summary>
/// Spins a tyre while its car is on its way; tyrestop is set once the car has passed its last point.
/// </summary>
public class tyrerotation : MonoBehaviour {
	public static bool tyrestop;

	const float DegreesPerSecond = 360;

	void Start () {
		tyrestop = false;
	}

	void Update () {
		iMove car = transform.root.GetComponent<iMove>();
		if(car.currentPoint >= car.Points.Length)
		{
			tyrestop = true;
		}
		else
		{
			transform.Rotate(DegreesPerSecond * Time.deltaTime, 0, 0);
		}
	}
}
