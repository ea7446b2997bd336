/*
 * Keeps this object alive across scene loads. Open_Shop waits 0.4 seconds, then spawns the shop
 * prefab as a child named menu_shop unless one already exists. It keeps can_open false for about
 * 0.8 seconds in total.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class Shop_Controller : MonoBehaviour
{
	public GameObject shop;
	public bool can_open;
	public Shop_Controller()
	{
		can_open = true;
	}
	public virtual void Start()
	{
		DontDestroyOnLoad(transform.gameObject);
	}
	public virtual IEnumerator Open_Shop()
	{
		can_open = false;
		yield return new WaitForSeconds(0.4f);
		if(!GameObject.Find("menu_shop"))
		{
			GameObject menu_shop_clone = Instantiate(shop);
			menu_shop_clone.transform.name = "menu_shop";
			menu_shop_clone.transform.parent = transform;
		}
		yield return new WaitForSeconds(0.4f);
		can_open = true;
	}
	public virtual void Main()
	{
	}
}
