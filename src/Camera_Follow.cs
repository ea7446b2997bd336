/*
 * Declares a MonoBehaviour with no Start or Update, only an empty Main.
 */
using System;
using UnityEngine;

[Serializable]
public class Camera_Follow : MonoBehaviour
{
	public Camera_Follow()
	{
	}
	public virtual void Main()
	{
	}
}
