/*
 * When the scene starts, clears the pause flag and resets distance, score, high-speed and
 * wrong-way counters to zero, then hides the banner by sending a message to a named object. The
 * first left click enables play.
 */
using System;
using UnityEngine;

[Serializable]
public class GamePlay_Controller : MonoBehaviour
{
	public GamePlay_Controller()
	{
	}
	public virtual void Start()
	{
		Controller.paused = false;
		Distance_Controller.distance = 0;
		Controller.score = 0;
		HighSpeed_Controller.highspeed = 0;
		WrongWay_Controller.wrongway = 0;
		GameObject.Find("HeyZap").SendMessage("Banner_Hide",SendMessageOptions.DontRequireReceiver);
	}
	public virtual void Update()
	{
		if(Input.GetMouseButtonDown(0))
		Controller.can_play = true;
	}
	public virtual void Main()
	{
	}
}
