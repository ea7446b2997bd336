/*
 * Destroys its own object 0.02 seconds after Start runs, so it lasts only a frame or two.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class Star : MonoBehaviour
{
	private float speed;
	public Star()
	{
		speed = 8;
	}
	public virtual IEnumerator Start()
	{
		yield return new WaitForSeconds(0.02f);
		Destroy(gameObject);
	}
	public virtual void Update()
	{
	}
	public virtual void Main()
	{
	}
}
