/*
 * Fills a 5 by 5 grid with random indexes into Sphere at start, spawns the chosen prefab for each
 * cell, and quits when Escape is pressed.
 */
using System;
using UnityEngine;

[Serializable]
public class script_Instantiate : MonoBehaviour
{

	public int[,] SphereGrid = new int[5, 5];
	public GameObject[] Sphere;
	public GameObject CheckHolder;
	public float distance = 5f;
	public int x;
	public int y;

	public virtual void Start()
	{
		float posX = -10f;
		float posY = 5f;
		x = 0;
		while (x < 5)
		{
			// Rows step down 1.5 units, so the first row sits at y 3.5 and the fifth at -2.5.
			posY -= 1.5f;
			posX = -3f;
			for (y = 0; y < 5; y++)
			{
				SphereGrid[x, y] = UnityEngine.Random.Range(0, Sphere.Length);
				// Index 4 spawns nothing but still moves posX on, leaving a gap in the row.
				if (SphereGrid[x, y] != 4)
				{
					Instantiate(Sphere[SphereGrid[x, y]], new Vector3(posX, posY, 0f), transform.rotation);
					posX += 1.5f;
					print(Sphere[SphereGrid[x, y]]);
				}
				else
				{
					posX += 1.5f;
				}
			}
			x++;
		}
	}

	public virtual void Update()
	{
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			Application.Quit();
		}
	}

	public virtual void Main()
	{
	}
}
