using System;
using UnityEngine;

[Serializable]
public class Canvas_City : MonoBehaviour
{
	[NonSerialized]
	public static int city = 1;
}
