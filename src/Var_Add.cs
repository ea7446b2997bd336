/*
 * When full is set, clears every saved PlayerPrefs entry at start, adds 10,000,000 to
 * Controller.money and stores the new total under money.
 */
using System;
using UnityEngine;

[Serializable]
public class Var_Add : MonoBehaviour
{
	public bool full;
	public Var_Add()
	{
	}
	public virtual void Start()
	{
		if(full)
		{
			PlayerPrefs.DeleteAll();
			Controller.money += 10000000;
			PlayerPrefs.SetInt("money",Controller.money);
		}
	}
	public virtual void Main()
	{
	}
}
