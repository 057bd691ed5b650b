/*
 * Start reads the stored CurrentLevel and raises it to 2 when it is 1 or less, which includes the
 * 0 that GetInt returns when the key is unset. A mouse release then loads that build index.
 */
using System;
using UnityEngine;

[Serializable]
public class script_PuzzleLoadLevel : MonoBehaviour
{
	public int currentLevel;

	public virtual void Start()
	{
		currentLevel = PlayerPrefs.GetInt("CurrentLevel");
		// The floor of 2 fits the level numbering in script_LevelSelect, where the first button,
		// named 1, opens build index 2.
		if (currentLevel <= 1)
		{
			PlayerPrefs.SetInt("CurrentLevel", 2);
			currentLevel = 2;
			print(PlayerPrefs.GetInt("CurrentLevel"));
		}
	}

	public virtual void Update()
	{
	}

	public virtual void OnMouseUp()
	{
		Application.LoadLevel(currentLevel);
	}
}
