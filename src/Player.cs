using System;
using UnityEngine;

[Serializable]
public class Player : MonoBehaviour
{
	[NonSerialized]
	public static bool turbo;
	[NonSerialized]
	public static bool braking;
	[NonSerialized]
	public static bool crashed;
	[NonSerialized]
	public static int speed_max = 100;
	[NonSerialized]
	public static float speed;
	[NonSerialized]
	public static float speed_actual;
	[NonSerialized]
	public static int limit_left = -13;
	[NonSerialized]
	public static int limit_right = 16;
}
