/*
 * Handles menu buttons by tag. Every mouse release plays the PlaySound prefab. Then btnPlay opens
 * SceneChoosePack, btnOptions switches between SceneMenu and SceneOptions depending on the current
 * scene, and btnExit quits. Pressing Escape in any scene using this component loads SceneMenu.
 */
using System;
using UnityEngine;

[Serializable]
public class MainMenuButtons : MonoBehaviour
{
	public int pcurrentLevel;
	public string levelName;
	public GameObject PlaySound;

	

	public virtual void Start()
	{
		levelName = Application.loadedLevelName;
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
		if (gameObject.tag == "btnPlay")
		{
			Application.LoadLevel("SceneChoosePack");
		}

		if (gameObject.tag == "btnOptions")
		{
			// From any other scene the options button only plays the sound.
			if (Application.loadedLevelName == "SceneMenu")
			{
				Application.LoadLevel("SceneOptions");
			}
			else if (Application.loadedLevelName == "SceneOptions")
			{
				Application.LoadLevel("SceneMenu");
			}
		}
		if (gameObject.tag == "btnExit")
		{
			Application.Quit();
		}
	}
}
