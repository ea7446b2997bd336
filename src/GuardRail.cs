/*
 * Spawns a spark each time the player rubs the rail during play, at most once every 0.2 seconds,
 * and counts the sparks in a crash_check shared by every rail. After six sparks, the next contact
 * sends Crash to the player and resets the count to zero.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class GuardRail : MonoBehaviour
{
	[NonSerialized]
	public static int crash_check;
	public GameObject spark;
	public bool can_spark;
	public GameObject player;
	public GuardRail()
	{
		can_spark = true;
	}
	static GuardRail()
	{
	}
	public virtual void Start()
	{
		crash_check = 0;
		player = GameObject.Find("Player");
	}
	public virtual void OnTriggerStay( Collider other )
	{
		if(other.transform.tag == "player" && can_spark)
		{
			can_spark = false;
			StartCoroutine(Spark());
		}
	}
	public virtual IEnumerator Spark()
	{
		// Counts 0 through 5 give six sparks, so the seventh contact takes the crash branch.
		if(crash_check < 6 && Controller.can_play)
		{
			crash_check++;
			GameObject spark_obj = Instantiate(spark);
			spark_obj.transform.position = transform.position;
			yield return new WaitForSeconds(0.2f);
			can_spark = true;
		}
		else
		{
			if(Controller.can_play)
			player.SendMessage("Crash",SendMessageOptions.DontRequireReceiver);
			can_spark = true;
			crash_check = 0;
		}
	}
	public virtual void Main()
	{
	}
}
