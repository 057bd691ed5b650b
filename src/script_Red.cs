/*
 * Replaces the sphere with the NextSphere prefab at the same position and rotation. A click does
 * this at once, and a collision with an object tagged Bullet does it on the following frame.
 * Pressing Escape quits the application.
 */
using System;
using System.Collections;
using UnityEngine;

[System.Serializable]
public class script_Red : MonoBehaviour {

	public GameObject NextSphere;
	public GameObject currentSphere;
	public bool killSphere;
	public virtual void Start () {
		killSphere = false;
	}
	
	public virtual void Update () {
		// A bullet collision only sets killSphere, so the swap happens in the following frame.
		if (killSphere) {
			Destroy(gameObject);
			Instantiate(NextSphere, transform.position, transform.rotation);
			killSphere = false;
		}
		
		
		if ( Input.GetKeyDown(KeyCode.Escape ) ) {
			Application.Quit(); 
		}
		
	}

	/// <summary>
	/// A click swaps the sphere in the same frame and does not use the killSphere flag.
	/// </summary>
	public virtual void OnMouseUp () {
		Destroy(gameObject);
		Instantiate(NextSphere, transform.position, transform.rotation);
	}

	public virtual void OnCollisionEnter2D (Collision2D other) {
		if (other.gameObject.tag == "Bullet") {
			killSphere = true;
		}
	}

	public virtual IEnumerator Destroy (float _time) {
		yield return new WaitForSeconds(_time);
		Destroy(gameObject);
	}
	
	public virtual void Main () {
	}
	
}
