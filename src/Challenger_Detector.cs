/*
 * Reacts to any object tagged vehicle that stays inside this trigger. It sends Stop_Turn to that
 * object, then pushes one of the two apart along x at 10 units per second. Mode 1 moves this
 * trigger's own parent away, within Player.limit_left and Player.limit_right. Mode 2 moves the
 * other vehicle's parent away instead.
 */
using System;
using UnityEngine;

[Serializable]
public class Challenger_Detector : MonoBehaviour
{
	/// <summary>
	/// Selects the push mode. Any value other than 1 or 2 only sends Stop_Turn.
	/// </summary>
	public int detector;
	public Challenger_Detector()
	{
		detector = 1;
	}
	public virtual void Start()
	{
	}
	public virtual void OnTriggerStay( Collider other )
	{
		if(other.transform.tag == "vehicle")
		{
			other.SendMessage("Stop_Turn",SendMessageOptions.DontRequireReceiver);
			if(detector == 1)
			if(!(transform.parent.transform.position.x <= other.transform.parent.transform.position.x))
			{
				// If this parent is to the right of the other vehicle, it moves further right, but
				// only while it is still short of Player.limit_right.
				if(!(transform.parent.transform.position.x >= Player.limit_right))
				transform.parent.transform.position = new Vector3(transform.parent.transform.position.x + (10 * Time.deltaTime),transform.parent.transform.position.y,transform.parent.transform.position.z);
			}
			else
			{
				if(!(transform.parent.transform.position.x <= Player.limit_left))
				transform.parent.transform.position = new Vector3(transform.parent.transform.position.x - (10 * Time.deltaTime),transform.parent.transform.position.y,transform.parent.transform.position.z);
			}

			if(detector == 2)
			if(!(transform.parent.transform.position.x <= other.transform.parent.transform.position.x))
			other.transform.parent.transform.position = new Vector3(other.transform.parent.transform.position.x - (10 * Time.deltaTime),other.transform.parent.transform.position.y,other.transform.parent.transform.position.z);
			else
			other.transform.parent.transform.position = new Vector3(other.transform.parent.transform.position.x + (10 * Time.deltaTime),other.transform.parent.transform.position.y,other.transform.parent.transform.position.z);

		}
	}
	public virtual void Main()
	{
	}
}
