/*
 * Drives a rival vehicle's parent object forward along z and clamps it to a fixed x range. Its
 * speed moves toward a target that keeps it between 30 and 600 units ahead of the player. Touching
 * the player pushes the player sideways and stops the rival. Each bullet spawns a hit effect and
 * drains the rival's life. Once life is gone, the next bullet spawns a big explosion and a score
 * effect, then starts a coroutine that spawns a replacement further ahead and destroys this rival.
 * After the player crashes, a rival that has not crashed keeps driving at 180 per second.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class Challenger : MonoBehaviour
{
	/// <summary>
	/// These x bounds are shared by every Challenger's parent, and the static constructor sets them
	/// to -13 and 16.
	/// </summary>
	[NonSerialized]
	public static int limit_left;
	[NonSerialized]
	public static int limit_right;
	private float speed;
	private float speed_actual;
	private float speed_max;
	public float speed_show;
	private int position;
	private float position_01;
	private float position_02;
	private float position_03;
	private int life;
	public bool crashed;
	public GameObject effect_hit;
	public GameObject effect_hit_big;
	public GameObject player;
	public GameObject challenger;
	public GameObject effect_score_big;
	public Challenger()
	{
		speed = 40;
		speed_actual = 40;
		speed_max = 140;
		position = 1;
		position_01 = -11;
		position_02 = -1.3f;
		position_03 = 20;
		life = 10;
	}
	static Challenger()
	{
		limit_left = -13;
		limit_right = 16;
	}
	public virtual void Start()
	{
		player = GameObject.Find("Player");
		life = 10;
		position = UnityEngine.Random.Range(1,4);
		speed = 120;
		speed_actual = 120;
		speed_max = 140;
		// The first target is the player's top speed plus 36. Update later switches it between
		// plus 10 and plus 60, depending on the gap.
		speed_max = Player.speed_max + 40 - 4;
		crashed = false;
	}
	public virtual void Update()
	{
		speed_show = speed;
		if(!Player.crashed)
		{
			// Moves speed toward speed_max at 20 per second, so it can settle one frame's step
			// either side of the target.
			if(!(speed >= speed_max))
			speed += 20 * Time.deltaTime;
			if(!(speed <= speed_max))
			speed -= 20 * Time.deltaTime;
			if(crashed)
			speed = 0;
			transform.parent.transform.position = new Vector3(transform.parent.transform.position.x,transform.parent.transform.position.y,transform.parent.transform.position.z + (speed * Time.deltaTime));
			// When the rival is more than 50 ahead the target drops to the player's maximum plus
			// 10, and within 40 it rises to plus 60. Between 40 and 50 the previous target stays.
			if(!(transform.parent.transform.position.z <= player.transform.position.z + 50))
			speed_max = Player.speed_max + 40 - 30;
			if(!(transform.parent.transform.position.z > player.transform.position.z + 40))
			speed_max = Player.speed_max + 40 + 20;
			// Sets hard limits on the gap: the rival is never more than 600 ahead, and a rival
			// that has not crashed is never less than 30 ahead.
			if(!(transform.parent.transform.position.z <= player.transform.position.z + 600))
			transform.parent.transform.position = new Vector3(transform.parent.transform.position.x,transform.parent.transform.position.y,player.transform.position.z + 600);
			if(!(transform.parent.transform.position.z >= player.transform.position.z + 30) && !crashed)
			transform.parent.transform.position = new Vector3(transform.parent.transform.position.x,transform.parent.transform.position.y,player.transform.position.z + 30);
		}
		else
		if(!crashed)
		transform.parent.transform.position = new Vector3(transform.parent.transform.position.x,transform.parent.transform.position.y,transform.parent.transform.position.z + (180 * Time.deltaTime));
		if(!(transform.parent.transform.position.x <= limit_right))
		transform.parent.transform.position = new Vector3(limit_right,transform.parent.transform.position.y,transform.parent.transform.position.z);
		if(!(transform.parent.transform.position.x >= limit_left))
		transform.parent.transform.position = new Vector3(limit_left,transform.parent.transform.position.y,transform.parent.transform.position.z);
	}
	public virtual void OnTriggerStay( Collider other )
	{
		GameObject hit;
		GameObject hit_big;
		if(other.transform.tag == "player")
		{
			if(!(transform.position.x <= other.transform.position.x))
			other.transform.position = new Vector3(other.transform.position.x - (40 * Time.deltaTime),other.transform.position.y,other.transform.position.z);
			else
			other.transform.position = new Vector3(other.transform.position.x + (40 * Time.deltaTime),other.transform.position.y,other.transform.position.z);

			crashed = true;
			speed = 0;
		}
		if(other.transform.tag == "bullet")
		{
			hit = Instantiate(effect_hit);
			hit.transform.position = other.transform.position;
			Destroy(other.gameObject);
			// Starting from 10, ten bullets bring life to 0, and the eleventh bullet takes the
			// else branch.
			if(life > 0)
			life--;
			else
			{
				// Because crashed is checked here, a rival already stopped by touching the player
				// never explodes or respawns.
				if(!crashed)
				{
					hit_big = Instantiate(effect_hit_big);
					hit_big.transform.position = transform.position;
					crashed = true;
					speed = 0;
					Instantiate(effect_score_big);
					StartCoroutine(Create_Challenger());
				}
			}
		}
	}
	public virtual IEnumerator Create_Challenger()
	{
		// Integer Range(1,6) gives a wait of 1 to 5 seconds. The replacement then appears 600 to
		// 799 units ahead of this rival.
		yield return new WaitForSeconds(UnityEngine.Random.Range(1,6));
		GameObject challenger_obj = Instantiate(challenger);
		challenger_obj.transform.position = new Vector3(challenger_obj.transform.position.x,challenger_obj.transform.position.y,transform.position.z + UnityEngine.Random.Range(600,800));
		Destroy(transform.parent.gameObject);
	}
	public virtual void Main()
	{
	}
}
