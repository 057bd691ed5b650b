/*
 * A level button whose object name is a number n stands for build index n + 1. It is unlocked when
 * that index is at most the stored CurrentLevel. Unlocked buttons switch to showTexture[0] in
 * Start, and on release they play a sound and load the level. Pressing Escape loads SceneMenu.
 */
using System;
using UnityEngine;

[Serializable]
public class script_LevelSelect : MonoBehaviour
{
	public Texture2D[] showTexture;

	public int currentLevel;

	public int convertString;

	public string getName;

	public string toString;

	public GameObject PlaySound;

	public virtual void Start()
	{
		ShowTexture();
	}

	public virtual void Update()
	{
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			Application.LoadLevel("SceneMenu");
		}
	}

	public virtual void ShowTexture()
	{
		currentLevel = PlayerPrefs.GetInt("CurrentLevel");
		getName = gameObject.name;
		// int.Parse throws if the object name is not a whole number.
		convertString = int.Parse(getName);
		convertString = convertString + 1;
		// For example, a button named 3 with CurrentLevel 5 checks 4 <= 5, so it is unlocked. With
		// CurrentLevel 3 it stays locked.
		if (convertString <= currentLevel)
		{
			renderer.material.mainTexture = showTexture[0];
		}
	}

	public virtual void OnMouseUp()
	{ 
		// Uses the values computed in Start, so a change to CurrentLevel after Start does not
		// unlock this button.
		if (convertString <= currentLevel)
		{
			Instantiate(PlaySound, transform.position, transform.rotation);
			Application.LoadLevel(convertString);
		}
	}
}
