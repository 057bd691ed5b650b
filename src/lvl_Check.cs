/*
 * Runs a level's win and loss rules and its score. Each frame, until the game is over, it counts
 * objects tagged "Sphere" and "Bullet". No spheres means a win. No bullets together with no
 * touches left means a loss. Other components find it on the object named "GameObject" to add
 * score, spend touches and read Level and isPaused.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class lvl_Check : MonoBehaviour
{
	public int Level;

	public int touchesAllowed;

	private bool gameOver;

	public Transform gameOverHolder;

	public Transform youLoseHolder;

	public Transform PauseHolder;

	public int gameScore;

	public int totalScore;

	public bool isPaused;

	public virtual void Start()
	{
		gameOver = false;
		isPaused = false;
		// Level holds the build index of the loaded scene.
		Level = Application.loadedLevel;
		print(Level);
		totalScore = PlayerPrefs.GetInt("TotalScore");
		// gameScore keeps the score from the start of the level. Losing, restarting or leaving
		// through the pause menu writes it back. For example, a stored 100 plus 15 earned is saved
		// as 115, then restored to 100 on a loss.
		gameScore = totalScore;
	}

	public virtual void Update()
	{
		// isPaused stops a second pause box from spawning until script_PauseMenu clears the flag.
		if (Input.GetKeyDown(KeyCode.Escape) && !isPaused)

		{
			Instantiate(PauseHolder, transform.position, transform.rotation);
			isPaused = true;
		}
		if (!gameOver)
		{
			GameObject[] bulletAmount = GameObject.FindGameObjectsWithTag("Bullet");
			GameObject[] sphereAmount = GameObject.FindGameObjectsWithTag("Sphere");
			if (sphereAmount.Length <= 0)
			{
				LevelWinner();
			}
			else
			{
				// A loss waits until no bullets remain, so shots already in flight can still clear
				// the last spheres.
				if (bulletAmount.Length <= 0)
				{
					if (touchesAllowed <= 0)
					{
						gameOver = true;
						Instantiate(youLoseHolder, transform.position, transform.rotation);
						PlayerPrefs.SetInt("TotalScore", gameScore);
					}
				}
			}
		}
	}

	public virtual IEnumerator NextLevel(float _time)
	{
		yield return new WaitForSeconds(_time);
		Application.LoadLevel(Application.loadedLevel + 1);
	}

	public virtual IEnumerator Restart()
	{
		yield return new WaitForSeconds(1f);
		Application.LoadLevel(Application.loadedLevel);
	}

	public virtual void SubtractTouch()
	{
		touchesAllowed--;
	}

	public virtual void LevelWinner()
	{
		
		// Build index 42 goes back to SceneMenu after five seconds instead of showing
		// gameOverHolder.
		if (Level == 42)
		{
			StartCoroutine(GoToMain(5));
		}
		else
		{
			gameOver = true;
			Instantiate(gameOverHolder, transform.position, transform.rotation);
			// Progress is saved only when the stored CurrentLevel is not beyond this level. With
			// CurrentLevel 7, winning level 4 leaves it at 7, while winning level 7 raises it to
			// 8.
			if (PlayerPrefs.GetInt("CurrentLevel") <= Level)
			{
				SaveLevel();
			}
		}
	}

	public virtual void SaveLevel()
	{
		PlayerPrefs.SetInt("CurrentLevel", Level + 1);
		print(Level+1);
		PlayerPrefs.SetInt("TotalScore", totalScore);
	}

	/// <summary>
	/// Saves the new total at once, so points survive even if the level ends in a way that never
	/// saves them.
	/// </summary>
	public virtual void AddToScore(int score)
	{
		totalScore = totalScore + score;
		print(totalScore);
		PlayerPrefs.SetInt("TotalScore", totalScore);
	}

	/// <summary>
	/// WaitForSeconds uses scaled time, so the delay stalls while the time scale is 0.
	/// </summary>
	public virtual IEnumerator GoToMain(int waitTime)
	{
		yield return new WaitForSeconds(waitTime);
		Application.LoadLevel("SceneMenu");
	}
}
