using System;
using UnityEngine;

[Serializable]
public class Canvas_City : MonoBehaviour
{
	[NonSerialized]
	public static int city = 1;
	/// <summary>
	/// Loads the city that Button_City saved, before Level_Start reads it.
	/// </summary>
	public virtual void Start()
	{
		city = PlayerPrefs.GetInt("city",1);
	}
}
