/*
 * Waits three seconds of scaled time after the scene starts, then loads the scene named
 * "SceneMenu".
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class LoadingScreen : MonoBehaviour
{
	public virtual void Start()
	{
		StartCoroutine(LoadMainMenu(3f));
	}

	public virtual void Update()
	{
	}

	public virtual IEnumerator LoadMainMenu(float _time)
	{
		yield return new WaitForSeconds(_time);
		Application.LoadLevel("SceneMenu");
	}
}
