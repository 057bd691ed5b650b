/*
 * Declares a component whose Start and Update methods are both empty.
 */
using System;
using UnityEngine;

[Serializable]
public class script_Puzzle : MonoBehaviour
{
	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}
}
