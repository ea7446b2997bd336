/*
 * Pressing A, or calling Shoot from a UI event, raises both static Weapon fire flags at once.
 */
using UnityEngine;

[System.Serializable]
public class Button_Shoot : MonoBehaviour
{
	public virtual void Start()
	{
	}

	public virtual void Shoot()
	{
		Weapon.shoot_01 = true;
		Weapon.shoot_02 = true;
	}

	public virtual void Update()
	{
		if (Input.GetKeyDown(KeyCode.A))
		{
			Shoot();
		}
	}
}
