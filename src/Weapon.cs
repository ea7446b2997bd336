/*
 * Fires the bullet prefab from this object's position and rotation when the static flag matching
 * its weapon number is raised. The flags are shared by every Weapon, and the first matching
 * instance to update clears its flag, so one press fires once.
 */
using UnityEngine;

[System.Serializable]
public class Weapon : MonoBehaviour
{
	public GameObject bullet;
	public int weapon;
	[System.NonSerialized]
	public static bool shoot_01;
	[System.NonSerialized]
	public static bool shoot_02;

	public Weapon()
	{
		weapon = 1;
	}

	public virtual void Start()
	{
		shoot_01 = false;
		shoot_02 = false;
	}
	
	public virtual void Update()
	{
		if (shoot_01)
		{
			if (weapon == 1)
			{
				shoot_01 = false;

				Shoot_01();
			}
		}
		if (shoot_02)
		{
			if (weapon == 2)
			{
				shoot_02 = false;
				
				Shoot_02();
			}
		}
	}

	public virtual void Shoot_01()
	{
        var bullet = Instantiate(this.bullet);
        bullet.transform.position = transform.position;
        bullet.transform.rotation = transform.rotation;
	}

	public virtual void Shoot_02()
	{
		var bullet = Instantiate(this.bullet);
		bullet.transform.position = transform.position;
		bullet.transform.rotation = transform.rotation;
	}
}
