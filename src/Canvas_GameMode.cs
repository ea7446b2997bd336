/*
 * Holds the game mode and way that Session's mode and way commands set.
 */
using System;
using UnityEngine;

[Serializable]
public class Canvas_GameMode : MonoBehaviour
{
	[NonSerialized]
	public static int gamemode = 1;
	[NonSerialized]
	public static int way = 1;
}
