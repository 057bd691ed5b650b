/*
 * Runs a clickable sphere that plays a texture blink cycle after a random pause. When popped, it
 * spawns sound_bubble and NextSphere in its place. Clicks and collisions each add 5 to the score
 * on the lvl_Check component of the object named GameObject. A click pops the sphere only while
 * touches remain, and it spends one touch. Every pop goes through killSphere and happens in
 * Update.
 */
using System;
using System.Collections;
using UnityEngine;

[System.Serializable]
public class script_Sphere : MonoBehaviour {

	public GameObject NextSphere;
	public bool killSphere;
	public int touches;
	public GameObject sound_bubble;
	public GameObject CurrentSphere;
	public GameObject fuckedSphere;
	public int countHits;
	public virtual void Start () {
		// The first blink waits between 0.1 and 4 seconds.
		WaitForAnimation = UnityEngine.Random.Range (0.1f, 4 );
		killSphere = false;
	}

	public Texture2D[] textureMove;
	public float textureUpdateTime;
	private float tmpTextureUpdateTime;
	private int selectedTexture;
	
	
	public virtual void TextureUpdate () {
		if ( tmpTextureUpdateTime <= textureUpdateTime ) 
			tmpTextureUpdateTime += Time.deltaTime;
		else {
			tmpTextureUpdateTime = 0;
			selectedTexture++;
			// After the last texture, the index wraps to 0 and animationGo resets. The int
			// overload of Range then picks a pause of 4, 5 or 6 seconds before the next cycle.
			if (selectedTexture > textureMove.Length - 1) {
				selectedTexture = 0;
				animationGo = 0;
				WaitForAnimation = UnityEngine.Random.Range (4, 7 );
			}
			renderer.material.mainTexture = textureMove[selectedTexture];
		}
	}
	
	private float WaitForAnimation;
	private float animationGo;
	
	public virtual void BlinkUpdate () {
		animationGo += Time.deltaTime;
		if ( animationGo > WaitForAnimation)
			TextureUpdate();
	}
	
	public virtual void Update () {
		
		if (killSphere) {

			
			killSphere = false;
			Instantiate(sound_bubble, transform.position, transform.rotation);
			Destroy(gameObject);
			Instantiate(NextSphere, transform.position, transform.rotation);
		}
		BlinkUpdate();

	}

	public virtual void OnMouseUp () {
		// Clicks are ignored while the game is paused with a zero time scale.
		if (Time.timeScale == 0) { 
			return;
		}
 		lvl_Check lc = (lvl_Check)GameObject.Find("GameObject").GetComponent(typeof(lvl_Check));
		lc.AddToScore(5);
		
		if ( lc.touchesAllowed > 0 ) {
			lc.SubtractTouch();
			killSphere = true;
		}
		
	}

	public virtual void OnCollisionEnter2D (Collision2D other) {
		lvl_Check lc = (lvl_Check)GameObject.Find("GameObject").GetComponent(typeof(lvl_Check));
		lc.AddToScore(5);
		
		killSphere = true;
		if (other.gameObject.tag == "Bullet") {

		}
	}

	public virtual IEnumerator Destroy (float _time) {
		yield return new WaitForSeconds(_time);
		Destroy(gameObject);
	}
	
	public virtual void Main () {
	}
	
}
