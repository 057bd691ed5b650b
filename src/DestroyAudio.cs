/*
 * Destroys its own game object five seconds after Start, using a coroutine started in Start.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class DestroyAudio : MonoBehaviour
{
	public virtual void Start()
	{
		StartCoroutine(Destroy(5f));
	}

	public virtual void Update()
	{
	}

	/// <summary>
	/// WaitForSeconds counts scaled time, so a time scale of 0 holds the object alive until time
	/// resumes.
	/// </summary>
	public virtual IEnumerator Destroy(float _time)
	{
		yield return new WaitForSeconds(_time);
		Destroy(gameObject);
	}
}
