/*
 * Spins the object every frame about the axis named in angle, at rotationSpeed degrees per second.
 */
using System;
using UnityEngine;

[Serializable]
public class RotateObjects : MonoBehaviour
{
	/// <summary>
	/// Must be exactly X, Y or Z. Any other value, lowercase included, leaves the object still.
	/// </summary>
	public String angle;
	public int rotationSpeed;
	public RotateObjects()
	{
		rotationSpeed = 160;
	}
	public virtual void Update()
	{
		// Adds to eulerAngles scaled by deltaTime, so the default of 160 turns the object 160
		// degrees each second.
		if(angle == "X")
		transform.eulerAngles = new Vector3(transform.eulerAngles.x + (rotationSpeed * Time.deltaTime),transform.eulerAngles.y,transform.eulerAngles.z);
		if(angle == "Y")
		transform.eulerAngles = new Vector3(transform.eulerAngles.x,transform.eulerAngles.y + (rotationSpeed * Time.deltaTime),transform.eulerAngles.z);
		if(angle == "Z")
		transform.eulerAngles = new Vector3(transform.eulerAngles.x,transform.eulerAngles.y,transform.eulerAngles.z + (rotationSpeed * Time.deltaTime));
	}
	public virtual void Main()
	{
	}
}
