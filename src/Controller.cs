/*
 * Shared statics: play and pause flags, score, money, and the level that Session sets.
 */
using System;
using UnityEngine;

[Serializable]
public class Controller : MonoBehaviour
{
	[NonSerialized]
	public static bool can_play;
	[NonSerialized]
	public static bool paused;
	[NonSerialized]
	public static int score;
	[NonSerialized]
	public static int money;
	[NonSerialized]
	public static int level = 1;
}
