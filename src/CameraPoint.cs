/*
 * Moves this point along z to follow the player's turbo state. While turbo is on it slides back at
 * 8 units per second, up to a distance of 4, and when turbo ends it slides forward again. After a
 * crash it drifts forward with a speed that decays to zero.
 */
using System;
using UnityEngine;

[Serializable]
public class CameraPoint : MonoBehaviour
{
	/// <summary>
	/// Counts how far the point has slid back. The two checks below stop the movement near 0 and
	/// near 4.
	/// </summary>
	public float distance;
	private float speed;
	public CameraPoint()
	{
		speed = 80;
	}
	public virtual void Start()
	{
		speed = 80;
	}
	public virtual void Update()
	{
		if(Controller.can_play && !Player.crashed)
		{
			if(Player.turbo && !(distance >= 4))
			{
				distance += 8 * Time.deltaTime;
				transform.position = new Vector3(transform.position.x,transform.position.y,transform.position.z - (8 * Time.deltaTime));
			}
			if(!Player.turbo && !(distance <= 0))
			{
				distance -= 8 * Time.deltaTime;
				transform.position = new Vector3(transform.position.x,transform.position.y,transform.position.z + (8 * Time.deltaTime));
			}
		}
		if(Player.crashed)
		{
			transform.position = new Vector3(transform.position.x,transform.position.y,transform.position.z + (speed * Time.deltaTime));
			// At 10 per second, the drift that starts at 80 comes to rest after about 8 seconds.
			speed -= 10 * Time.deltaTime;
			if(!(speed >= 0))
			speed = 0;
		}
	}
	public virtual void Main()
	{
	}
}
