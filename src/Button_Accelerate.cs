/*
 * Sets the shared Player.turbo flag while the S key is held; Turbo and Turbo_No are public, so UI
 * button events can also call them.
 */
using UnityEngine;

[System.Serializable]
public class Button_Accelerate : MonoBehaviour
{
	public virtual void Start()
	{
	}

	public virtual void Turbo()
	{
		Player.turbo = true;
	}

	public virtual void Turbo_No()
	{
		Player.turbo = false;
	}
	
	public virtual void Update()
	{
		if (Input.GetKeyDown(KeyCode.S))
		{
			Turbo();
		}
		
		if (Input.GetKeyUp(KeyCode.S))
		{
			Turbo_No();
		}
	}
}
