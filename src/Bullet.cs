/*
 * Flies along its local forward axis at 800 units per second and destroys itself four seconds
 * after Start, roughly 3200 units away.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Bullet : MonoBehaviour
{
	private float speed;

	public Bullet()
	{
		speed = 800;
	}
	
	public virtual IEnumerator Start()
	{
		yield return new WaitForSeconds(4);

		Destroy(gameObject);
	}
	
	public virtual void Update()
	{
		transform.Translate(new Vector3(0,0,(speed * Time.deltaTime)));
	}
}
