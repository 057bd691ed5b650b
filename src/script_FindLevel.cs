/*
 * Start writes "Level : " plus the lvl_Check build index minus one into this object's TextMesh.
 * For example, build index 5 shows "Level : 4".
 */
using System;
using UnityEngine;

[Serializable]
public class script_FindLevel : MonoBehaviour
{
	public int showLevel;

	public script_FindLevel()
	{
	}

	public virtual void Start()
	{
		var thisLevel = (lvl_Check) GameObject.Find("GameObject").GetComponent(typeof(lvl_Check));
		var Txt = (TextMesh) gameObject.GetComponent(typeof(TextMesh));
		showLevel = thisLevel.Level - 1;
		Txt.text = "Level : " + showLevel;
	}

	public virtual void Update()
	{
	}
}
