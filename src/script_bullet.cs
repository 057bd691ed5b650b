/*
 * Moves bullet1 along its local negative z axis each frame. The bullet is destroyed on any 2D
 * collision or when its position leaves a box of plus or minus 60 units in x and y.
 */
using System;
using System.Collections;
using UnityEngine;

[System.Serializable]
public class script_bullet : MonoBehaviour {

	public float bulletSpeed;
	public float heightlimit;
	public float bottomlimit;
	public float widthlimit;
	public float widthlimit2;
	
	public bool killBullet;
	public Transform bullet1;
	public script_bullet() {
		bulletSpeed = 5f;
		heightlimit = 60f;
		bottomlimit = -60;
		widthlimit = 60f;
		widthlimit2 = -60f;
	}
	
	public virtual void Update () {
		if (killBullet)
		Destroy(gameObject);
		
		bullet1.transform.Translate(0f, 0f, -bulletSpeed * Time.deltaTime);
		// Each bound test is negated, so a position exactly on a limit, for example y = 60, also
		// destroys the bullet.
		if (!(transform.position.y < heightlimit))
		StartCoroutine(	Destroy(0f));
		if (!(transform.position.x < widthlimit))
		StartCoroutine(	Destroy(0f));
		if (!(transform.position.x > widthlimit2))
		StartCoroutine( Destroy(0f));
		if (!(transform.position.y > bottomlimit))
		StartCoroutine(	Destroy(0f));
	}

	public virtual void OnCollisionEnter2D (Collision2D other) {
		killBullet = true;
		StartCoroutine(	Destroy(0f));
	}

	/// <summary>
	/// Even with a zero delay, the destroy runs only after the WaitForSeconds yield resumes.
	/// </summary>
	public virtual IEnumerator Destroy (float _time) {
		yield return new WaitForSeconds(_time);
		Destroy(gameObject);
	}
	
	public virtual void Main () {
	}
	
}
