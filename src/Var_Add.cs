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
		bool gg = true;
		// Wipes every saved preference before adding the grant, so all other saved progress is
		// lost.
		if(full == gg)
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
