// Stand-in for the car's driving controller, a third-party vehicle asset in the original game: no wheels or
// physics, only a speed that follows the throttle and brake and a heading that follows the steering.
using System.Collections;
using UnityEngine;

public class CarController : MonoBehaviour
{
	public bool semiAutomaticGear;

	public int currentGear;

	public float CurrentSpeed;

	public float throttleInput;

	public float brakeInput;

	public float steerInput;

	public float maxSpeed = 200f;

	public float acceleration = 3000f;

	public float brakeForce = 3000f;

	public IEnumerator ChangingGear(int gear)
	{
		yield return new WaitForSeconds(0.2f);
		currentGear = gear;
	}

	private void Update()
	{
		float topSpeed = currentGear < 0 ? 30f : maxSpeed;
		float target = throttleInput > 0f && brakeInput == 0f ? topSpeed : 0f;
		float rate = brakeInput > 0f ? brakeForce / 50f : throttleInput > 0f ? acceleration / 100f : 5f;
		CurrentSpeed = Mathf.MoveTowards(CurrentSpeed, target, rate * Time.deltaTime);
		if (CurrentSpeed > 1f)
		{
			transform.eulerAngles = transform.eulerAngles + new Vector3(0f, steerInput * 60f * Time.deltaTime, 0f);
		}
		float direction = currentGear < 0 ? -1f : 1f;
		transform.position = transform.position + transform.forward * (direction * CurrentSpeed / 3.6f * Time.deltaTime);
	}
}
