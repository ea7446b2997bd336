/*
 * On Start, moves this object to one of three x positions chosen at random.
 */
using UnityEngine;

[System.Serializable]
public class Vehicle_Set_Parent : MonoBehaviour
{
	private int position;
	public float position_01;
	public float position_02;
	public float position_03;

	public Vehicle_Set_Parent()
	{
		position = 1;
		position_01 = -13.3f;
		position_02 = -4.42f;
		position_03 = 5.41f;
	}
	
	public virtual void Start()
	{
		// Random.Range(1,4) yields 1, 2 or 3, each equally likely, matching the three branches
		// below; y and z stay as they were.
		position = Random.Range(1,4);

		if (position == 1)
		{
			var delta_position = transform.position;
			delta_position.x = (position_01);
			
			transform.position = delta_position;
		}
		if (position == 2)
		{
			var delta_position_01 = transform.position;
			delta_position_01.x = (position_02);
			
			transform.position = delta_position_01;
		}
		if (position == 3)
		{
			var delta_position_02 = transform.position;
			delta_position_02.x = (position_03);
			
			transform.position = delta_position_02;
		}
	}
}
