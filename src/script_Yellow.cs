/*
 * Works the same way as script_Red. A click destroys the sphere and spawns NextSphere at once,
 * while a Bullet-tagged collision sets killSphere so that Update swaps it on the next frame.
 * Pressing Escape quits.
 */
using System;
using System.Collections;
using UnityEngine;

[System.Serializable]
public class script_Yellow : MonoBehaviour {

	public GameObject NextSphere;
	public GameObject currentSphere;
	public bool killSphere;
	public int touches;
	public virtual void Start () {
		killSphere = false;
	}
	
	public virtual void Update () {
		if (killSphere) {
			Destroy(gameObject);
			Instantiate(NextSphere, transform.position, transform.rotation);
			killSphere = false;
		}
		
		
		if ( Input.GetKeyDown(KeyCode.Escape ) ) {
			Application.Quit(); 
		}
		
	}

	public virtual void OnMouseUp () {
		Destroy(gameObject);
		Instantiate(NextSphere, transform.position, transform.rotation);
	}

	public virtual void OnCollisionEnter2D (Collision2D other) {
		// Collisions with objects not tagged Bullet are ignored.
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
