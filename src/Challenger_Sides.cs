/*
 * While the player stays in this trigger during play, spawns a spark here at most once every 0.4
 * seconds. Each spark adds one to the shared crash_check.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class Challenger_Sides : MonoBehaviour
{
	[NonSerialized]
	public static int crash_check;
	public GameObject spark;
	public bool can_spark;
	public GameObject player;
	public Challenger_Sides()
	{
		can_spark = true;
	}
	static Challenger_Sides()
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
		// When play has not started, can_spark stays false after this call, so later contacts
		// spawn nothing.
		if(Controller.can_play)
		{
			crash_check++;
			GameObject spark_obj = Instantiate(spark);
			spark_obj.transform.position = transform.position;
			yield return new WaitForSeconds(0.4f);
			can_spark = true;
		}
	}
	public virtual void Main()
	{
	}
}
