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
		bool gg = true;
		// The light shows only while turbo is on during play.
		if(Player.turbo == gg && Controller.can_play == gg)
		GetComponent<Renderer>().enabled = gg; 
		else
		GetComponent<Renderer>().enabled = false; 
	}
	public virtual void Main()
	{
	}
}
