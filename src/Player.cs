using System;
using UnityEngine;

/// <summary>
/// The player's car, on the object named "Player" (tag "player") that the other scripts find,
/// read and message.
/// </summary>
[Serializable]
public class Player : MonoBehaviour
{
	[NonSerialized]
	public static bool turbo;
	[NonSerialized]
	public static bool braking;
	[NonSerialized]
	public static bool crashed;
	[NonSerialized]
	public static int speed_max = 100;
	[NonSerialized]
	public static float speed;
	[NonSerialized]
	public static float speed_actual;
	[NonSerialized]
	public static int limit_left = -13;
	[NonSerialized]
	public static int limit_right = 16;

	public virtual void Start()
	{
		crashed = false;
		braking = false;
		turbo = false;
		speed = 0;
		speed_actual = 0;
	}

	public virtual void Update()
	{
		var delta_position = transform.position;
		// The asked speed: none before play or after a crash, 40 more under turbo.
		speed = 0;
		if(Controller.can_play && !crashed)
		{
			speed = speed_max;
			if(turbo)
			speed = speed_max + 40;
			if(Input.GetKey(KeyCode.LeftArrow))
			delta_position.x -= 20 * Time.deltaTime;
			if(Input.GetKey(KeyCode.RightArrow))
			delta_position.x += 20 * Time.deltaTime;
		}
		// The actual speed follows the asked one by 20 per second; slowing down is braking.
		if(speed_actual < speed)
		speed_actual = Math.Min(speed_actual + 20 * Time.deltaTime,speed);
		if(speed_actual > speed)
		speed_actual = Math.Max(speed_actual - 20 * Time.deltaTime,speed);
		braking = speed_actual > speed;
		delta_position.z += speed_actual * Time.deltaTime;
		// Shoves from traffic included, the car stays within its lane limits.
		delta_position.x = Math.Min(Math.Max(delta_position.x,limit_left),limit_right);
		transform.position = delta_position;
	}

	public virtual void Crash()
	{
		crashed = true;
		speed = 0;
		speed_actual = 0;
	}

	public virtual void Surpass()
	{
		Controller.score += 100;
	}

	public virtual void Score_M()
	{
		Controller.score += 500;
	}

	public virtual void Score_G()
	{
		Controller.score += 1000;
	}
}
