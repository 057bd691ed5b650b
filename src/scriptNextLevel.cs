/*
 * On mouse release, loads the scene whose build index follows the current one, then destroys this
 * object.
 */
using System;
using UnityEngine;

[Serializable]
public class scriptNextLevel : MonoBehaviour
{
	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void OnMouseUp()
	{
		Application.LoadLevel(Application.loadedLevel + 1);
		Destroy(gameObject);
	}
}
