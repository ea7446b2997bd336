/*
 * A static distance count, which the tests expect a run's start to zero.
 */
using System;
using UnityEngine;

[Serializable]
public class Distance_Controller : MonoBehaviour
{
	[NonSerialized]
	public static int distance;
}
