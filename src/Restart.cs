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
	/// Only logs the value stored under "CurrentLevel"; it loads nothing.
	/// </summary>
	public virtual void OnMouseUp()
	{
		print(PlayerPrefs.GetInt("CurrentLevel"));
	}
}
