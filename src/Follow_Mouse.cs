/*
 * Declares a MonoBehaviour with no Start or Update, only an empty Main.
 */
using System;
using UnityEngine;

[Serializable]
public class Follow_Mouse : MonoBehaviour
{
	public Follow_Mouse()
	{
	}
	public virtual void Main()
	{
	}
}
