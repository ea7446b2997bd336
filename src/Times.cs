/*
 * An object that drives forward at a random 40 to 79 units per second while weaving sideways at 20
 * units per second between limit_left and limit_right. Start places it at a random whole x from
 * -12 to 3 and launches Random_Turn. Random_Turn flips direction with 4 in 9 odds after each 0 to
 * 3 second wait, and Update also reverses it on reaching either limit. When the player enters its
 * trigger, it sends Times and destroys itself.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Times : MonoBehaviour
{
	public int turn;
	public int limit_left;
	public int limit_right;
	public int speed;

	public Times()
	{
		limit_left = -12;
		limit_right = 4;
		speed = 40;
	}
	
	public virtual void Start()
	{		
		StartCoroutine(Random_Turn());
		
		var delta_position = transform.position;
		delta_position.x = Random.Range(limit_left,limit_right);

		transform.position = delta_position;

		speed = Random.Range(40,80);
	}

	public virtual IEnumerator Random_Turn()
	{
		while (true)
		{
			if (Random.Range(1,10) < 5)
			{
				if (turn == 1)
				{
					turn = 0;
				}
				else
				{
					turn = 1;
				}
			}

			yield return new WaitForSeconds(Random.Range(0,4));
		}
	}
	
	public virtual void Update()
	{		
		var delta_position = transform.position;
		delta_position.z = (transform.position.z + (speed * Time.deltaTime));

		transform.position = delta_position;

		// turn 0 moves right; any other value moves left.
		if (turn == 0)
		{
			if (transform.position.x < limit_right)
			{
				delta_position = transform.position;
				delta_position.x = (transform.position.x + (20 * Time.deltaTime));

				transform.position = delta_position;
			}
			else
			{
				turn = 1;
			}
		}
		else
		{
			if (transform.position.x > limit_left)
			{
				delta_position = transform.position;
				delta_position.x = (transform.position.x - (20 * Time.deltaTime));

				transform.position = delta_position;
			}
			else
			{
				turn = 0;
			}
		}
	}

	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "player")
		{
			other.SendMessage("Times",SendMessageOptions.DontRequireReceiver);
			Destroy(gameObject);
		}
	}
}
