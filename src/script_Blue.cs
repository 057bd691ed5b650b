/*
 * Swaps this sphere for the NextSphere prefab at the same position and rotation. A mouse release
 * swaps it at once. A collision with an object tagged "Bullet" swaps it on the next Update.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class script_Blue : MonoBehaviour
{
	public GameObject NextSphere;

	public GameObject currentSphere;

	public bool killSphere;

	public virtual void Start()
	{
		killSphere = false; 
	}

	public virtual void Update()
	{
		if (killSphere)
		{
			// Destroy is deferred to the end of the frame, so the Instantiate below still reads
			// this transform.
			Destroy(gameObject);
			Instantiate(NextSphere, transform.position, transform.rotation);
			killSphere = false;
		}
	}

	//defines behaviours of buttons
	public virtual void OnMouseUp()
	{
		Destroy(gameObject);
		Instantiate(NextSphere, transform.position, transform.rotation);
	}

	public virtual void OnCollisionEnter2D(Collision2D other)
	{
		if (other.gameObject.tag == "Bullet")
		{
			killSphere = true;
		}
	}

	/// <summary>
	/// Waits _time seconds of scaled time, then destroys this object.
	/// </summary>
	public virtual IEnumerator Destroy(float _time)
	{
		yield return new WaitForSeconds(_time);
		Destroy(gameObject);
	}
}
