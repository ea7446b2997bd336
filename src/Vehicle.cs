/*
 * Moves the car's parent object, not itself. Update drives the parent forward at speed, removes it
 * once this car is 120 units behind or 600 ahead of the player, slides it sideways while turn is
 * set, and clamps its x to the shared limits. Start picks the turn side and may start a two-second
 * turn. Trigger contacts crash or push the player, and bullets wear down life.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Vehicle : MonoBehaviour
{
	[System.NonSerialized]
	public static int limit_left = -23;
	[System.NonSerialized]
	public static int limit_right = 28;
	public bool turn;
	public bool turn_right;
	public GameObject player;
	public GameObject turn_light_right;
	public GameObject turn_light_left;
	/// <summary>
	/// Starts at 4, so four bullet hits count it down and the fifth stops the car.
	/// </summary>
	public int life;
	public bool crashed;
	public GameObject effect_hit;
	private float speed;
	private int way;

	public Vehicle()
	{
		speed = 40f;
		way = 1;
		life = 4;
	}
	
	public virtual IEnumerator Start()
	{
		player = GameObject.Find("Player");
		
		// On two-way roads, cars spawned left of x -4.6 get way 2; nothing else reads way.
		if (Canvas_GameMode.way == 2)
		{
			if (transform.position.x < -4.6f)
			{
				way = 2;
			}
			else
			{
				way = 1;
			}
		}		

		// Random.Range(1,10) yields 1 to 9, so values 1 to 4 pass: a 4 in 9 chance.
		if (Random.Range(1,10) < 5)
		{
			turn_right = true;
		}

		// Waits 0 to 1 seconds, then with another 4 in 9 chance turns for two seconds.
		yield return new WaitForSeconds(Random.Range(0f,1f));

		if (Random.Range(1,10) < 5)
		{
			turn = true;

			yield return new WaitForSeconds(2);

			turn = false;
		}
	}

	public virtual void Update()
	{
		var delta_position = gameObject.transform.parent.transform.position;
		delta_position.z = (gameObject.transform.parent.transform.position.z + (speed * Time.deltaTime));

		gameObject.transform.parent.transform.position = delta_position;

		if (transform.position.z < (player.transform.position.z - 120))
		{
			Destroy(gameObject.transform.parent.gameObject);
		}

		if (transform.position.z > (player.transform.position.z + 600))
		{
			Destroy(gameObject.transform.parent.gameObject);
		}

		if (turn)
		{
			if (Canvas_GameMode.way == 2)
			{
				// In two-way mode a car only turns while its parent is right of x -2.94, so a
				// leftward turn halts at that line and a car left of it never turns.
				if (gameObject.transform.parent.transform.position.x > -2.94f)
				{
					if (turn_right)
					{
						turn_light_right.SetActive(true);
						turn_light_left.SetActive(false);

						var delta_position_01 = gameObject.transform.parent.transform.position;
						delta_position_01.x = (gameObject.transform.parent.transform.position.x + (4 * Time.deltaTime));

						gameObject.transform.parent.transform.position = delta_position_01;
					}
					else
					{
						turn_light_right.SetActive(false);
						turn_light_left.SetActive(true);

						var delta_position_02 = gameObject.transform.parent.transform.position;
						delta_position_02.x = (gameObject.transform.parent.transform.position.x - (4 * Time.deltaTime));

						gameObject.transform.parent.transform.position = delta_position_02;
					}
				}
			}
			else
			{
				if (turn_right)
				{
					turn_light_right.SetActive(true);
					turn_light_left.SetActive(false);

					var delta_position_03 = gameObject.transform.parent.transform.position;
					delta_position_03.x = (gameObject.transform.parent.transform.position.x + (4 * Time.deltaTime));

					gameObject.transform.parent.transform.position = delta_position_03;
				}
				else
				{
					turn_light_right.SetActive(false);
					turn_light_left.SetActive(true);

					var delta_position_04 = gameObject.transform.parent.transform.position;
					delta_position_04.x = (gameObject.transform.parent.transform.position.x - (4 * Time.deltaTime));

					gameObject.transform.parent.transform.position = delta_position_04;
				}
			}
		}

		// Runs every frame, so any drift past -23 or 28 is undone in the same frame.
		if (gameObject.transform.parent.transform.position.x > limit_right)
		{
			delta_position = gameObject.transform.parent.transform.position;
			delta_position.x = (limit_right);

			gameObject.transform.parent.transform.position = delta_position;
		}
		if (gameObject.transform.parent.transform.position.x < limit_left)
		{
			delta_position = gameObject.transform.parent.transform.position;
			delta_position.x = (limit_left);

			gameObject.transform.parent.transform.position = delta_position;
		}
	}

	public virtual void OnTriggerStay(Collider other)
	{		
		if (other.gameObject.tag == "player")
		{
			// Counts as a crash only if the player's z is more than 8 behind the parent's, e.g.
			// parent 100 and player 91. Otherwise the player is pushed away from the car's side at
			// 40 units per second while contact lasts.
			if (other.transform.position.z < transform.parent.position.z - 8) 
			{
				other.SendMessage("Crash",SendMessageOptions.DontRequireReceiver);
			}
			else
			{			
				if (transform.position.x > other.transform.position.x)
				{
					var delta_position = other.transform.position;
					delta_position.x = (other.transform.position.x - (40 * Time.deltaTime));

					other.transform.position = delta_position;
				}
				else
				{
					var delta_position = other.transform.position;
					delta_position.x = (other.transform.position.x + (40 * Time.deltaTime));

					other.transform.position = delta_position;
				}				
			}
		}

		if (other.gameObject.tag == "bullet")
		{
			var hit = Instantiate(effect_hit);
			hit.transform.position = other.transform.position;

			Destroy(other.gameObject);

			if (life > 0)
			{
				life -= 1;
			}
			else
			{
				crashed = true;
				speed = 0;
			}
		}
	}

	/// <summary>
	/// Vehicle_Detector sends this message; speed drops to 0.6 units per second rather than zero.
	/// </summary>
	public virtual void Stop()
	{
		print("good");
		speed = 0.6f;
	}

	/// <summary>
	/// Sent by Vehicle_Surpass_Detector; clears only turn, leaving the lights as they were.
	/// </summary>
	public virtual void Stop_Turn()
	{
		turn = false;
	}
}
