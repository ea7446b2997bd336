/*
 * Spawns the starting road segment for the chosen mode and then destroys itself. In game mode 1,
 * level number 1 to 20 picks prefab (level − 1) mod 4, so level 7 gives level[2]. Otherwise
 * Canvas_City.city 1 to 4 picks level[city − 1]. A value outside those ranges spawns nothing, and
 * the object is removed either way.
 */
using UnityEngine;

[System.Serializable]
public class Level_Start : MonoBehaviour
{
	public GameObject[] level;
	public int level_qty;

	public Level_Start()
	{
		level_qty = 1;
	}
	
	public virtual void Start()
	{		
		// Indexes up to 3 are used, so level must hold at least four prefabs.
		if (Canvas_GameMode.gamemode == 1)
		{			
			if (Controller.level == 1)
			{
				Instantiate(level[0]);
			}
			if (Controller.level == 2)
			{
				Instantiate(level[1]);
			}
			if (Controller.level == 3)
			{
				Instantiate(level[2]);
			}
			if (Controller.level == 4)
			{
				Instantiate(level[3]);
			}
			
			if (Controller.level == 5)
			{
				Instantiate(level[0]);
			}
			if (Controller.level == 6)
			{
				Instantiate(level[1]);
			}
			if (Controller.level == 7)
			{
				Instantiate(level[2]);
			}
			if (Controller.level == 8)
			{
				Instantiate(level[3]);
			}
			
			if (Controller.level == 9)
			{
				Instantiate(level[0]);
			}
			if (Controller.level == 10)
			{
				Instantiate(level[1]);
			}
			if (Controller.level == 11)
			{
				Instantiate(level[2]);
			}
			if (Controller.level == 12)
			{
				Instantiate(level[3]);
			}
			
			if (Controller.level == 13)
			{
				Instantiate(level[0]);
			}
			if (Controller.level == 14)
			{
				Instantiate(level[1]);
			}
			if (Controller.level == 15)
			{
				Instantiate(level[2]);
			}
			if (Controller.level == 16)
			{
				Instantiate(level[3]);
			}
			
			if (Controller.level == 17)
			{
				Instantiate(level[0]);
			}
			if (Controller.level == 18)
			{
				Instantiate(level[1]);
			}
			if (Controller.level == 19)
			{
				Instantiate(level[2]);
			}
			if (Controller.level == 20)
			{
				Instantiate(level[3]);
			}
		}
		else
		{
			if (Canvas_City.city == 1)
			{
				Instantiate(level[0]);
			}
			if (Canvas_City.city == 2)
			{
				Instantiate(level[1]);
			}
			if (Canvas_City.city == 3)
			{
				Instantiate(level[2]);
			}
			if (Canvas_City.city == 4)
			{
				Instantiate(level[3]);
			}
		}

		// Runs after the spawn; the spawned segment does not depend on this object and stays in
		// the scene.
		Destroy(gameObject);
	}
}
