/*
 * Every mouse release plays the PlaySound prefab, and an object tagged btnPlay also loads
 * SceneChoosePack. Pressing Escape loads SceneChoosePack from any object carrying this component.
 */
using System;
using UnityEngine;

[Serializable]
public class btnOptions : MonoBehaviour
{
	public GameObject PlaySound;

	public bool disableAnim;

	public bool disableSounds;

	

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			Application.LoadLevel("SceneChoosePack");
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
	}
}
