/*
 * At start, mirrors the x scale when int Range(1,10), which gives 1 to 9, is below random. With
 * the default of 5, the object flips 4 times in 9.
 */
using System;
using UnityEngine;

[Serializable]
public class Random_Flip : MonoBehaviour
{
	public int random;
	public Random_Flip()
	{
		random = 5;
	}
	public virtual void Start()
	{
		if(UnityEngine.Random.Range(1,10) < random)
		transform.localScale = new Vector3(-transform.localScale.x,transform.localScale.y,transform.localScale.z);
	}
	public virtual void Main()
	{
	}
}
