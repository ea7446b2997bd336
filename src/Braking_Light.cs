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
		bool gg = true;
		// The renderer is on exactly while braking is true.
		if(Player.braking == gg)
		gameObject.GetComponent<Renderer>().enabled = gg; 
		if(!Player.braking)
		gameObject.GetComponent<Renderer>().enabled = false; 
	}
	public virtual void Main()
	{
	}
}
