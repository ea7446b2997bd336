/*
 * A pickup that drifts forward at 20 units per second. When the player's collider enters its
 * trigger, it sends Score_G to the player if big is set, otherwise Score_M, then destroys itself.
 */
using UnityEngine;

[System.Serializable]
public class PowerUp_Star : MonoBehaviour
{
	public GameObject effect_star;
	public bool big;
	
	public virtual void Update()
	{
		var delta_position = transform.position;
		delta_position.z = (transform.position.z + (20 * Time.deltaTime));

		transform.position = delta_position;
	}

	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "player")
		{
			if (!big)
			{
				other.SendMessage("Score_M",SendMessageOptions.DontRequireReceiver);
			}
			if (big)
			{
				other.SendMessage("Score_G",SendMessageOptions.DontRequireReceiver);
			}
			Destroy(gameObject);
		}
	}
}
