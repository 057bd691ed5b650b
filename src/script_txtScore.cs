/*
 * Shows the score on this object's TextMesh. At Start the value comes from the saved TotalScore
 * preference, and after that it comes from totalScore on the lvl_Check component of the object
 * named GameObject.
 */
using System;
using UnityEngine;

[System.Serializable]
public class script_txtScore : MonoBehaviour {

	public int getScore;
	public virtual void Start () {
		getScore = PlayerPrefs.GetInt("TotalScore");
		TextMesh txtScore = (TextMesh)gameObject.GetComponent(typeof(TextMesh));
		txtScore.text = "Score: " + getScore;
	}
	
	/// <summary>
	/// This runs every frame and overwrites the Start text, so the saved value shows only until the
	/// first Update.
	/// </summary>
	public virtual void Update () {
		lvl_Check lc = (lvl_Check)GameObject.Find("GameObject").GetComponent(typeof(lvl_Check));
		TextMesh txtScore = (TextMesh)gameObject.GetComponent(typeof(TextMesh));
		txtScore.text = "Score: " + lc.totalScore;
	}
	
	public virtual void UpdateScore (int newScore) {
		lvl_Check lc = (lvl_Check)GameObject.Find("GameObject").GetComponent(typeof(lvl_Check));
		TextMesh txtScore = (TextMesh)gameObject.GetComponent(typeof(TextMesh));
		txtScore.text = "Score: " + lc.totalScore;
	}
	
	public virtual void Main () {
	}
	
}
