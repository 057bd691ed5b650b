/*
 * Start fills an 8 by 8 grid with random indexes into Sphere2 and spawns the chosen prefab at each
 * cell, logging every index. A mouse click destroys the object this component is on. The x and y
 * loop counters are fields, so they keep their final values after Start.
 */
using System;
using UnityEngine;

[Serializable]
public class DotPosition : MonoBehaviour
{
	public int[,] SphereGrid;

	public GameObject[] Sphere2;

	public float distance;

	public int LetterGroup1;

	public int LetterGroup2;

	public int LetterGroup3;

	public int LetterGroup4;

	public int x;

	public int y;

	public DotPosition()
	{
		SphereGrid = new int[8, 8];
		distance = 5f;
		LetterGroup1 = 32;
		LetterGroup2 = 19;
		LetterGroup3 = 10;
		LetterGroup4 = 3;
	}

	public virtual void Start()
	{
		float xPos = -5;
		float zPos = 6;
		for (x = 0; x < 8; x++)
		{
			// zPos is used as the y coordinate and drops before each row, so row 0 sits at 4.33
			// and row 7 at 6 - 8 * 1.67 = -7.36.
			zPos -= 1.67f;
			// Each row restarts at -5.3, so the columns run from -5.3 to 5.2 in steps of 1.5.
			xPos = -5.3f;
			for (y = 0; y < 8; y++)
			{
				// Random.Range with int arguments excludes the upper bound, so the index stays
				// inside Sphere2. An empty Sphere2 makes the lookup on the next line throw.
				SphereGrid[x, y] = UnityEngine.Random.Range(0, Sphere2.Length);
				Instantiate(Sphere2[SphereGrid[x, y]], new Vector3(xPos, zPos, 0), transform.rotation);
				Debug.Log(SphereGrid[x, y]);
				xPos += 1.5f;
			}
		}
	}

	/// <summary>
	/// Raises a uniform 0..1 value to the power p before scaling it into start..end. With p above 1
	/// the results lean toward start: a value of 0.5 with p = 2 over 0..10 gives 2.5.
	/// </summary>
	public virtual float SkewedRandomRange(float start, float end, float p)
	{
		return Mathf.Pow(UnityEngine.Random.value, p) * (end - start) + start;
	}

	public virtual void FindLetter()
	{
		int letterGroup = UnityEngine.Random.Range(0, Sphere2.Length);
		LetterChoice(letterGroup);
	}

	public virtual void LetterChoice(int letterGroup)
	{
		if (letterGroup <= 4)
		{
			if (LetterGroup1 <= 0)
			{
				FindLetter();
			}
			else
			{
				LetterGroup1--;
				SphereGrid[x, y] = UnityEngine.Random.Range(0, Sphere2.Length);
			}
		}
	}

	public virtual void Update()
	{
	}

	public virtual void OnMouseDown()
	{
		Debug.Log(gameObject);
		Destroy(gameObject);
	}
}
