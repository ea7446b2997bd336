/*
 * The finish flag State reports, which the tests see set once the Player passes the line.
 */
using System;
using UnityEngine;

[Serializable]
public class Mission_Moto : MonoBehaviour
{
	[NonSerialized]
	public static bool crossed_finishline;
}
