/*
 * Each frame, shows this object's renderer while Player.braking is true and hides it when it is
 * false.
 */
using System;
using UnityEngine;

[Serializable]
public class Braking_Light : MonoBehaviour
{
	public Braking_Light()
	{
	}
	public virtual void Update()
	{
		if(Player.braking)
		gameObject.GetComponent<Renderer>().enabled = true; 
		if(!Player.braking)
		gameObject.GetComponent<Renderer>().enabled = false; 
	}
	public virtual void Main()
	{
	}
}
