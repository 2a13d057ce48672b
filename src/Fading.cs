/*
 * Fades the screen through the full-screen Image that it holds; it sits on the scene object named
 * Fader. BeginFade sets the direction, 1 towards black and -1 back, and returns how long a whole
 * fade takes. Update then moves the image's alpha that way each frame, kept between 0 and 1.
 */
using UnityEngine;
using UnityEngine.UI;

public class Fading : MonoBehaviour {

	public Image fadeImage;
	public float fadeTime = 0.8f;
	private float alpha;
	private int fadeDir;

	public float BeginFade (int direction) {
		fadeDir = direction;
		return fadeTime;
	}

	void Update () {
		alpha = Mathf.Clamp01 (alpha + fadeDir * Time.deltaTime / fadeTime);
		Color color = fadeImage.color;
		color.a = alpha;
		fadeImage.color = color;
	}
}
