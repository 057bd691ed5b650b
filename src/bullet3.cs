/*
 * Moves the bc transform along its local -x axis at bulletSpeed units per second. The bullet
 * destroys itself on any collision, or once its own position passes ±60 on x or y.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class bullet3 : MonoBehaviour
{
	public float bulletSpeed;

	public float heightlimit;

	public float bottomlimit;

	public float widthlimit;

	public float widthlimit2;

	public bool killBullet;

	public Transform bc;

	

	public bullet3()
	{
		bulletSpeed = 5f;
		heightlimit = 60f;
		bottomlimit = -60;
		widthlimit = 60f;
		widthlimit2 = -60f;
	}

	public virtual void Update()
	{
		if (killBullet)
			Destroy(gameObject);
		// The speed is negated, so this bullet travels opposite to bullet2. For example, 5 units
		// per second at 60 frames per second moves about 0.083 units per frame toward local -x.
		bc.transform.Translate(-bulletSpeed * Time.deltaTime, 0f, 0f);
		// The bounds are read from this object's own transform, not from bc.
		if (transform.position.y >= heightlimit)
		{
			StartCoroutine(Destroy(0f));
		}
		if (transform.position.x >= widthlimit)
		{
			StartCoroutine(Destroy(0f));
		}
		if (transform.position.x <= widthlimit2)
		{
			StartCoroutine(Destroy(0f));
		}
		if (transform.position.y <= bottomlimit)
		{
			StartCoroutine(Destroy(0f));
		}
	}

	/// <summary>
	/// Any collision at all ends the bullet. The flag also lets the next Update remove it.
	/// </summary>
	public virtual void OnCollisionEnter2D(Collision2D other)
	{
		killBullet = true;
		StartCoroutine(Destroy(0f));
	}

	public virtual IEnumerator Destroy(float _time)
	{
		yield return new WaitForSeconds(_time);
		Destroy(gameObject);
	}
}
