using System;
using UnityEngine;

[Serializable]
public class Restart : MonoBehaviour
{
	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	/// <summary>
	/// Only logs the value stored under "Current Level"; it loads nothing.
	/// </summary>
	public virtual void OnMouseUp()
	{
		print(PlayerPrefs.GetInt("Current Level"));
	}
}
