/*
 * Every mouse release plays the PlaySound prefab. Only the object named "Level Pack 1" then opens
 * ScenePack1. Pressing Escape loads SceneMenu.
 */
using System;
using UnityEngine;

[Serializable]
public class scriptPackSelect : MonoBehaviour
{
	public int level;

	public GameObject PlaySound;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			Application.LoadLevel("SceneMenu");
		}
	}

	//defines behaviours of buttons
	public virtual void OnMouseUp()
	{
		Instantiate(PlaySound, transform.position, transform.rotation);
		if (gameObject.name == "Level Pack 1")
		{
			Application.LoadLevel("ScenePack1");
		}
	}
}
