/*
 * Blinks this object's renderer by toggling it every 0.1 seconds, one full on-off cycle every 0.2
 * seconds.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Turn_Light : MonoBehaviour
{	
	public virtual void Start()
	{
		StartCoroutine(Blink());
	}

	public virtual IEnumerator Blink()
	{
		while (true)
		{
			yield return new WaitForSeconds(0.1f);

			if (GetComponent<Renderer>().enabled)
			{
				GetComponent<Renderer>().enabled = false;
			}
			else
			{
				GetComponent<Renderer>().enabled = true;
			}
		}
	}
}
