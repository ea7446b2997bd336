/*
 * A static high-speed count, which the tests expect a run's start to zero.
 */
using System;
using UnityEngine;

[Serializable]
public class HighSpeed_Controller : MonoBehaviour
{
	[NonSerialized]
	public static int highspeed;
}
