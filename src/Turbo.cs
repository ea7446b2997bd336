/*
 * Each frame, shows this renderer only while Player.turbo is on and play has started, and hides it
 * otherwise.
 */
using System;
using UnityEngine;

[Serializable]
public class Turbo : MonoBehaviour
{
	public Turbo()
	{
	}
	public virtual void Start()
	{
	}
	public virtual void Update()
	{
		if(Player.turbo && Controller.can_play)
		GetComponent<Renderer>().enabled = true; 
		else
		GetComponent<Renderer>().enabled = false; 
	}
	public virtual void Main()
	{
	}
}
