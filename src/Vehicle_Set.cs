/*
 * Rides 240 units ahead of the player. Every 1 to 3 seconds while Controller.can_play is set, it
 * spawns a random prefab from @object at its z, keeping the prefab's own x and y.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Vehicle_Set : MonoBehaviour
{
	public GameObject[] @object;
	public int object_qty;
	public GameObject player;

	public Vehicle_Set()
	{
		object_qty = 1;
	}
	
	public virtual void Start()
	{
		player = GameObject.Find("Player");		
		
		StartCoroutine(Create());
	}

	public virtual void Update()
	{
		var delta_position = transform.position;
		delta_position.z = (player.transform.position.z + 240);

		transform.position = delta_position;
	}

	public virtual IEnumerator Create()
	{
		while (true)
		{
			// The float overload of Random.Range includes both ends.
			yield return new WaitForSeconds(Random.Range(1f,3f));

			if (Controller.can_play)
			{
				var object_clone = Instantiate(@object[Random.Range(0,object_qty)]);
				
				var delta_position = object_clone.transform.position;
				delta_position.z = (transform.position.z);
				
				object_clone.transform.position = delta_position;
			}
		}
	}
}
