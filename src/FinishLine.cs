/*
 * Scrolls the finish line toward the player at Player.speed while the game is not paused. The
 * first time the player's z reaches the line, it sets Mission_Moto.crossed_finishline.
 */
using System;
using UnityEngine;

[Serializable]
public class FinishLine : MonoBehaviour
{
	public GameObject player;
	public bool finished;
	public FinishLine()
	{
	}
	public virtual void Start()
	{
		player = GameObject.Find("Player");
	}
	public virtual void Update()
	{
		// The finished flag latches, so the mission flag is set only once.
		if(!(player.transform.position.z < transform.position.z) && !finished)
		{
			finished = true;
			Mission_Moto.crossed_finishline = true;
		}
		if(!Controller.paused)
		transform.position = new Vector3(transform.position.x,transform.position.y,transform.position.z - (Player.speed * Time.deltaTime));
	}
	public virtual void Main()
	{
	}
}
