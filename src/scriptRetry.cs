/*
 * On mouse release, reloads the scene whose build index is stored in the Level of the lvl_Check on
 * the object named "GameObject".
 */
using System;
using UnityEngine;

[Serializable]
public class scriptRetry : MonoBehaviour
{
	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void OnMouseUp()
	{
		lvl_Check lc = (lvl_Check) GameObject.Find("GameObject").GetComponent(typeof(lvl_Check));
		Application.LoadLevel(lc.Level);
	}
}
