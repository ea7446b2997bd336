/*
 * Keeps a spawner distance_from_player units ahead of the player, on one of four lane x positions.
 * Every distance units of forward travel, it spawns a random prefab from @object at its spot. A
 * spawn needs Controller.can_play and Player.speed_actual above 80. The lane is rerolled after
 * every attempt, whether or not a car was spawned.
 */
using UnityEngine;

[System.Serializable]
public class Vehicle_Creator : MonoBehaviour
{
	public GameObject[] @object;
	public int object_qty;
	public GameObject player;
	private int position;
	public float position_01;
	public float position_02;
	public float position_03;
	public float position_04;
	public float mark;
	private float distance;
	public float distance_from_player;

	public Vehicle_Creator()
	{
		object_qty = 1;
		position = 1;
		position_01 = -13.75f;
		position_02 = -4.29f;
		position_03 = 1.22f;
		position_04 = 1.22f;
		distance = 180f;
		distance_from_player = 400;
	}

	public virtual void Start()
	{
		// mark is the z of the last spawn attempt. With distance 180 and mark 0, the next attempt
		// fires once z passes 180, and mark moves to that z.
		mark = transform.position.z;
		player = GameObject.Find("Player");

		Create();
	}

	public virtual void Update()
	{
		var delta_position = transform.position;
		delta_position.z = (player.transform.position.z + distance_from_player);

		transform.position = delta_position;

		if (position == 1)
		{
			var delta_position_01 = transform.position;
			delta_position_01.x = (position_01);

			transform.position = delta_position_01;
		}
		if (position == 2)
		{
			var delta_position_02 = transform.position;
			delta_position_02.x = (position_02);
			
			transform.position = delta_position_02;
		}
		if (position == 3)
		{
			var delta_position_03 = transform.position;
			delta_position_03.x = (position_03);
			
			transform.position = delta_position_03;
		}
		if (position == 4)
		{
			var delta_position_04 = transform.position;
			delta_position_04.x = (position_04);
			
			transform.position = delta_position_04;
		}

		if (transform.position.z > (mark + distance))
		{
			if (Controller.can_play)
			{
				mark = transform.position.z;

				Create();
			}
		}
	}

	public virtual void Create()
	{
		if (Controller.can_play)
		{
			if (!(Player.speed_actual <= 80))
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

		// Random.Range(1,5) gives 1 to 4; with the defaults, lanes 3 and 4 share x 1.22. The next
		// Update applies the new lane, so each spawn uses the lane chosen on the previous call.
		position = Random.Range(1,5);
	}
}
