/*
 * Chains road segments ahead of the player. Once the player is within 200 units of this segment,
 * it spawns one random prefab from level at its own z plus distance. It destroys itself once it
 * falls 800 units behind the player, or 1600 when mainmenu is set.
 */
using UnityEngine;

[System.Serializable]
public class Level : MonoBehaviour
{
	public bool can_create;
	public GameObject[] level;
	public int level_qty;
	public float distance;
	public bool level_created;
	public GameObject player;
	public bool mainmenu;

	public Level()
	{
		can_create = true;
		level_qty = 1;
	}

	public virtual void Start()
	{
		level_created = false;
		player = GameObject.Find("Player");

		// Instantiate names copies with a (Clone) suffix, so each spawned segment is renamed back
		// here.
		transform.name = "Level";
	}

	public virtual void Update()
	{
		if (transform.position.z < (player.transform.position.z + 200))
		{
			if (can_create)
			{
				if (!level_created)
				{					
					// Set before spawning so each segment spawns its successor once; the copy
					// starts with its own flag cleared.
					level_created = true;
					
					var level = Instantiate(this.level[Random.Range(0,level_qty)]);

					var delta_position = level.transform.position;
					delta_position.z = (transform.position.z + distance);

					level.transform.position = delta_position;
				}
			}
		}
		
		if (mainmenu)
		{
			if (transform.position.z < (player.transform.position.z - 1600))
			{
				Destroy(gameObject);
			}
		}
		else
		{
			if (transform.position.z < (player.transform.position.z - 800))
			{
				Destroy(gameObject);
			}
		}
	}
}
