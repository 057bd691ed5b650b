/*
 * Runs on the pause box that lvl_Check spawns. Start freezes the game by setting the time scale to
 * 0. Escape or the Resume button restores the time scale and destroys the box through the
 * script_DestroyPause on the object named "PauseBox(Clone)". Restart and LevelList write
 * lvl_Check.gameScore back to TotalScore, dropping this level's points, before loading. Every exit
 * clears isPaused so lvl_Check can pause again.
 */
using System;
using UnityEngine;

[Serializable]
public class script_PauseMenu : MonoBehaviour
{
	public virtual void Start()
	{
		Time.timeScale = 0;
	}

	public virtual void Update()
	{
		// Update still runs while the time scale is 0, so Escape can close the menu.
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			lvl_Check lc = (lvl_Check) GameObject.Find("GameObject").GetComponent(typeof(lvl_Check));
			if (lc.isPaused)
			{
				// This lookup needs the spawned box to keep Unity's default "(Clone)" name.
				script_DestroyPause sdp = (script_DestroyPause) GameObject.Find("PauseBox(Clone)").GetComponent(typeof(script_DestroyPause));
				Time.timeScale = 1;
				sdp.DestroyMe();
				lc.isPaused = false;
			}
		}
	}

	//defines behaviours of buttons
	public virtual void OnMouseUp()
	{
		if (gameObject.name == "LevelList")
		{
			Time.timeScale = 1;
			lvl_Check lc = (lvl_Check) GameObject.Find("GameObject").GetComponent(typeof(lvl_Check));
			lc.isPaused = false;
			PlayerPrefs.SetInt("TotalScore", lc.gameScore);
			Application.LoadLevel(lc.Level);
			Application.LoadLevel("ScenePack1");
		}
		if (gameObject.name == "Restart")
		{
			// The time scale is global and carries over scene loads, so it is reset before the
			// reload.
			Time.timeScale = 1;
			lvl_Check lc = (lvl_Check) GameObject.Find("GameObject").GetComponent(typeof(lvl_Check));
			lc.isPaused = false;
			PlayerPrefs.SetInt("TotalScore", lc.gameScore);
			Application.LoadLevel(lc.Level);
		}
		if (gameObject.name == "Resume")
		{
			Time.timeScale = 1;
			lvl_Check lc = (lvl_Check) GameObject.Find("GameObject").GetComponent(typeof(lvl_Check));
			lc.isPaused = false;
			script_DestroyPause sdp = (script_DestroyPause) GameObject.Find("PauseBox(Clone)").GetComponent(typeof(script_DestroyPause));
			sdp.DestroyMe();
		}
	}
}
