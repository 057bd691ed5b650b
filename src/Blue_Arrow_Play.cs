/*
 * Shows the object's renderer when enableArrow is called; Start and Update do nothing.
 */
using System;
using UnityEngine;

[Serializable]
public class Blue_Arrow_Play : MonoBehaviour
{
	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void enableArrow()
	{
		renderer.enabled = true;
	}
}
