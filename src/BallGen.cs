/*
 * Gives each ball image a random blue, red or green sprite in Awake and raises the matching
 * counter on the scene's BallSceneManager. The counts therefore exist before that manager's Start
 * builds the question.
 */
using UnityEngine;
using UnityEngine.UI;
public class BallGen : MonoBehaviour {
	public static int randomBallColor = 0;
	public Image ballColorSprite;
	public Sprite blue;
	public Sprite red;
	public Sprite green;
	// Use this for initialization
	void Awake () {
		ballColorSprite = GetComponent<Image> ();
		randomBallColor = Random.Range (0, 3);
		
		if (randomBallColor == 0) {
			ballColorSprite.sprite = blue;
			BallSceneManager.ballsCounter.blueBallCounter++;
		}
		
		if (randomBallColor == 1) {
			ballColorSprite.sprite = red;
			BallSceneManager.ballsCounter.redBallCounter++;
		}
		
		if (randomBallColor == 2) {
			ballColorSprite.sprite = green;
			BallSceneManager.ballsCounter.greenBallCounter++;
		}
		
		
	}
	
}
