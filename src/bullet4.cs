/*
 * Moves the bh transform along its local +z axis at bulletSpeed units per second. The bullet
 * destroys itself on any collision, or once its own position passes ±60 on x or y.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class bullet4 : MonoBehaviour
{
	public float bulletSpeed;

	public float heightlimit;

	public float bottomlimit;

	public float widthlimit;

	public float widthlimit2;

	public bool killBullet;

	public Transform bh;

	

	public bullet4()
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
		// The move is along local z, so it only changes world x or y when bh is rotated. With no
		// rotation the bullet never reaches the x or y bounds.
		bh.transform.Translate(0f, 0f, bulletSpeed * Time.deltaTime);
		// The bounds are read from this object's own transform, not from bh.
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
