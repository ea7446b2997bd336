/*
 * Hides its own renderer and waits 0.04 seconds. It then spawns one random prefab from @object at
 * its x and z, but only if Controller.can_play is set and Player.speed is above 40.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Vehicle_Set_Child : MonoBehaviour
{
	public GameObject[] @object;
	public int object_qty;

	public Vehicle_Set_Child()
	{
		object_qty = 1;
	}
	
	public virtual IEnumerator Start()
	{
		GetComponent<Renderer>().enabled = false;

		yield return new WaitForSeconds(0.04f);

		Create();
	}

	/// <summary>
	/// Called only once, from Start, so each object yields at most one vehicle.
	/// </summary>
	public virtual void Create()
	{		
		if (Controller.can_play)
		{
			if (!(Player.speed <= 40))
			{	
				var object_clone = Instantiate(@object[Random.Range(0,object_qty)]);
				
				var delta_position = object_clone.transform.position;
				delta_position.x = (transform.position.x);
				
				object_clone.transform.position = delta_position;
				
	            var delta_position_01 = object_clone.transform.position;
	            delta_position_01.z = (transform.position.z);	
				
				object_clone.transform.position = delta_position_01;
			}
		}
	}
}
