/*
 * DestroyMe sets the time scale back to 1 and removes the object this component is on.
 */
using System;
using UnityEngine;

[Serializable]
public class script_DestroyPause : MonoBehaviour
{
	public virtual void Start()
	{
		
	}

	public virtual void Update()
	{
	}

	public virtual void DestroyMe()
	{
		Time.timeScale = 1;
		Destroy(gameObject);
	}
}
