/*
 * Places this spawner 240 to 339 units ahead of the player, on one of four x lanes chosen at
 * random. It then instantiates a random prefab at the spawner's x and z, parents it to the spawner
 * and names it challenger_object.
 */
using System;
using UnityEngine;

[Serializable]
public class Challenger_Object : MonoBehaviour
{
	public GameObject[] player_object_prefab;
	/// <summary>
	/// Sets how many prefab slots can be chosen. Range(0, object_qty) picks indices 0 to
	/// object_qty-1, so object_qty must not exceed the array length.
	/// </summary>
	public int object_qty;
	[NonSerialized]
	public static bool update;
	public GameObject player_object_clone;
	public bool started;
	private int position;
	public float position_01;
	public float position_02;
	public float position_03;
	public float position_04;
	public GameObject player;
	public Challenger_Object()
	{
		object_qty = 1;
		position = 1;
		position_01 = -13.75f;
		position_02 = -4.29f;
		position_03 = 1.22f;
		// By default lanes 3 and 4 share x 1.22, so those two picks land on the same lane unless
		// they are changed in the inspector.
		position_04 = 1.22f;
	}
	static Challenger_Object()
	{
	}
	public virtual void Start()
	{
		player = GameObject.Find("Player");
		transform.position = new Vector3(transform.position.x,transform.position.y,player.transform.position.z + UnityEngine.Random.Range(240,340));
		// Integer Range(1,5) gives 1 to 4, one value for each lane check below.
		position = UnityEngine.Random.Range(1,5);
		if(position == 1)
		transform.position = new Vector3(position_01,transform.position.y,transform.position.z);
		if(position == 2)
		transform.position = new Vector3(position_02,transform.position.y,transform.position.z);
		if(position == 3)
		transform.position = new Vector3(position_03,transform.position.y,transform.position.z);
		if(position == 4)
		transform.position = new Vector3(position_04,transform.position.y,transform.position.z);

		player_object_clone = Instantiate(player_object_prefab[UnityEngine.Random.Range(0,object_qty)]);
		// Only x and z are copied from the spawner, so the clone keeps its prefab's y.
		player_object_clone.transform.position = new Vector3(transform.position.x,player_object_clone.transform.position.y,player_object_clone.transform.position.z);
		player_object_clone.transform.position = new Vector3(player_object_clone.transform.position.x,player_object_clone.transform.position.y,transform.position.z);
		player_object_clone.transform.parent = transform;
		player_object_clone.transform.name = "challenger_object";
	}
	public virtual void Main()
	{
	}
}
