/*
 * Sends Surpass to the player when it enters this trigger, and Stop_Turn to any vehicle that does.
 */
using UnityEngine;

[System.Serializable]
public class Vehicle_Surpass_Detector : MonoBehaviour
{
	public virtual void OnTriggerEnter(Collider other)
	{		
		if (other.gameObject.tag == "player")
		{
			other.SendMessage("Surpass",SendMessageOptions.DontRequireReceiver);
		}
		
		if (other.gameObject.tag == "vehicle")
		{
			other.SendMessage("Stop_Turn",SendMessageOptions.DontRequireReceiver);
		}
	}
}
