/*
 * Each frame, writes touchesAllowed from the lvl_Check component on the object named GameObject
 * into this object's TextMesh as the touches left.
 */
using System;
using UnityEngine;

[System.Serializable]
public class txtTouchesLeft : MonoBehaviour {

	public virtual void Start () {
	}
	
	public virtual void Update () {
		lvl_Check lc = (lvl_Check)GameObject.Find("GameObject").GetComponent(typeof(lvl_Check));
		TextMesh txtTouches = (TextMesh)gameObject.GetComponent(typeof(TextMesh));
		txtTouches.text = "Touches Left : " + lc.touchesAllowed;
	}

	public virtual void Main () {
	}
	
}
