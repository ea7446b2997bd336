/*
 * A static wrong-way count, which the tests expect a run's start to zero.
 */
using System;
using UnityEngine;

[Serializable]
public class WrongWay_Controller : MonoBehaviour
{
	[NonSerialized]
	public static int wrongway;
}
