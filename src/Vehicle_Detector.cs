/*
 * When a collider tagged vehicle enters this trigger, sends Stop to the parent object.
 */
using UnityEngine;

[System.Serializable]
public class Vehicle_Detector : MonoBehaviour
{
	public GameObject parent;
	
	public virtual void OnTriggerEnter(Collider other)
	{		
		if (other.gameObject.tag == "vehicle")
		{
			parent.SendMessage("Stop",SendMessageOptions.DontRequireReceiver);
		}
	}
}
