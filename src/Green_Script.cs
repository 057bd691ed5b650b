/*
 * A sphere that blinks through textureMove after a random pause and bursts when it is clicked or
 * hit. A burst spawns four projectile prefabs at its position and removes the sphere. Points go to
 * the lvl_Check found on the object named "GameObject": 5 for a click, 10 for a hit. A click also
 * spends one touch, and it is ignored while the game is paused. A bullet hit only sets greenDead,
 * and the burst itself happens in the next Update.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class Green_Script : MonoBehaviour
{
	public Rigidbody2D projectile1;

	public Rigidbody2D projectile2;

	public Rigidbody2D projectile3;

	public Rigidbody2D projectile4;

	public GameObject sound_Click;

	public bool greenDead;

	public Texture2D[] textureMove;

	public float textureUpdateTime;

	private float tmpTextureUpdateTime;

	private int selectedTexture;

	private float WaitForAnimation;

	private float animationGo;

	public Transform shotPos;

	public Transform shotPos2;

	public Transform shotPos3;

	public Transform shotPos4;

	public float shotForce;

	public float moveSpeed;

	public Renderer renderer1;

	public Material material1;

	public Green_Script()
	{
		shotForce = 10000f;
		moveSpeed = 10f;
	}

	public virtual void Start()
	{
		// The first blink starts between 0.1 and 3 seconds in, so spheres spawned together do not
		// blink in step.
		WaitForAnimation = UnityEngine.Random.Range(0.1f, 3f);
	}

	/// <summary>
	/// Advances one frame each time more than textureUpdateTime seconds have built up. Time only
	/// builds up on frames that do not switch. For example, with 3 textures the sequence is frames
	/// 1, 2, then back to 0. At that point the blink timer resets and the next pause is drawn from
	/// 2 to 6.5 seconds.
	/// </summary>
	public virtual void TextureUpdate()
	{
		if (tmpTextureUpdateTime > textureUpdateTime)
		{
			tmpTextureUpdateTime = 0;
			selectedTexture++;
			if (selectedTexture > textureMove.Length - 1)
			{
				selectedTexture = 0;
				animationGo = 0;
				WaitForAnimation = UnityEngine.Random.Range(2f, 6.5f);
				renderer.material.mainTexture = textureMove[0];
			}
			renderer.material.mainTexture = textureMove[selectedTexture];
		}
		else
		{
			tmpTextureUpdateTime += Time.deltaTime;
		}
	}

	public virtual void BlinkUpdate()
	{
		// animationGo counts up until it passes WaitForAnimation. After that, TextureUpdate runs
		// every frame until the sequence wraps and resets animationGo to 0.
		animationGo += Time.deltaTime;
		if (animationGo > WaitForAnimation)
		{
			TextureUpdate();
		}
	}

	public virtual void Update()
	{
		if (greenDead)
		{
			// Destroy takes effect at the end of the frame, so the Instantiate calls below still
			// read this transform's position.
			Destroy(gameObject);
			Instantiate(projectile1, transform.position, transform.rotation);
			Instantiate(projectile2, transform.position, transform.rotation);
			Instantiate(projectile3, transform.position, transform.rotation);
			Instantiate(projectile4, transform.position, transform.rotation);
		}
		BlinkUpdate();
	}

	public virtual void OnMouseUp()
	{
		
		// script_PauseMenu sets the time scale to 0, so this ignores clicks while the pause box is
		// open.
		if (Time.timeScale == 0)
		{
			return;
		}
		lvl_Check lc = (lvl_Check) GameObject.Find("GameObject").GetComponent(typeof(lvl_Check));
		// The 5 points are added before the touch check, so they count even when the method then
		// returns early.
		lc.AddToScore(5);
		if (lc.touchesAllowed <= 0)
		{
			return;
		}
		lc.SubtractTouch();
		Instantiate(sound_Click, transform.position, transform.rotation);
		Destroy(gameObject);
		Instantiate(projectile1, transform.position, transform.rotation);
		Instantiate(projectile2, transform.position, transform.rotation);
		Instantiate(projectile3, transform.position, transform.rotation);
		Instantiate(projectile4, transform.position, transform.rotation);
	}

	/// <summary>
	/// Only objects tagged "Bullet" count. The burst is left to the next Update through greenDead.
	/// </summary>
	public virtual void OnCollisionEnter2D(Collision2D other)
	{
		if (other.gameObject.tag == "Bullet")
		{
			lvl_Check lc = (lvl_Check) GameObject.Find("GameObject").GetComponent(typeof(lvl_Check));
			lc.AddToScore(10);
			Instantiate(sound_Click, transform.position, transform.rotation);
			greenDead = true;
		}
	}

	public virtual IEnumerator Destroy(float _time)
	{
		yield return new WaitForSeconds(_time);
		Destroy(gameObject);
	}

	public virtual IEnumerator Destroy2(float _time)
	{
		yield return new WaitForSeconds(_time);
		Destroy(gameObject);
		Destroy(gameObject);
	}
}
