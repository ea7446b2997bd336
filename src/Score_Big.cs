/*
 * Waits 0.8 seconds after starting, adds 1000 to Controller.score, then destroys its parent
 * object.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class Score_Big : MonoBehaviour
{
	public Score_Big()
	{
	}
	public virtual IEnumerator Start()
	{
		yield return new WaitForSeconds(0.8f);
		Controller.score += 1000;
		Destroy(transform.parent.gameObject);
	}
	public virtual void Main()
	{
	}
}
