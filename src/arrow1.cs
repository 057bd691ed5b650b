/*
 * Spawns the BlueArrow prefab at this object's position each time the mouse is released over it.
 * The rotation is always fixed at Euler angles 38, 270, 90.
 */
using System;
using UnityEngine;

[Serializable]
public class arrow1 : MonoBehaviour
{
	public GameObject BlueArrow;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	//defines behaviours of buttons
	public virtual void OnMouseUp()
	{
		Instantiate(BlueArrow, transform.position, Quaternion.Euler(38, 270, 90));
	}

	public virtual void OnCollisionEnter2D()
	{
	}
}
