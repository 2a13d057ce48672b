/*
 * Runs one colour-matching question. Start picks one of the first numberOfAnswers buttons at
 * random and paints it with the colour of rightanswer. checkIfRightBall compares the pressed index
 * with that pick. A match plays a ding, shows speed feedback and loads the next scene or
 * Transaction; anything else shows game over. In the first scene of a level, Awake also passes the
 * question count to the clock.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
public class Colors : MonoBehaviour {
	public Image answer1;
	public Image answer2;
	public Image answer3;
	public Image answer4;
	public Image answer5;
	public Image answer6;
	public Text rightAnswerText;
	public Image rightanswer;
	public GameObject gameOver;
	private int randomColorToButton;
	public int numberOfAnswers;
	public int howManyGamesInThisLevel;
	public int lastScene;
	public int nextScene;
	public int GameLevel;
	// Use this for initialization

	void Awake(){
		
		if (Clock.Insatance.firstInLevelCheck == 1) {
			Clock.Insatance.numberOfGamesInLevel = howManyGamesInThisLevel;
		}
		
		
		
	}
	void Start () {
		PlayerPrefs.SetInt ("LevelIs", GameLevel);
		PlayerPrefs.Save ();
		// The upper bound is exclusive, so numberOfAnswers = 4 gives 1 to 4. Only six buttons are
		// handled, so numberOfAnswers should stay between 1 and 6.
		randomColorToButton = Random.Range (1, (numberOfAnswers + 1));
		if (randomColorToButton == 1) {
			answer1.color = rightanswer.color;
		}
		
		if (randomColorToButton == 2) {
			answer2.color = rightanswer.color;
		}
		
		if (randomColorToButton == 3) {
			answer3.color = rightanswer.color;
		}
		
		if (randomColorToButton == 4) {
			answer4.color = rightanswer.color;
		}
		
		if (randomColorToButton == 5) {
			answer5.color = rightanswer.color;
		}
		
		
		if (randomColorToButton == 6) {
			answer6.color = rightanswer.color;
		}
		
	}
	
	
	//check if correct ball
	public void checkIfRightBall(int answerNumber){
		
		// Any index other than the painted button, including numbers outside 1 to 6, shows game
		// over.
		if (answerNumber == randomColorToButton) {
			StartCoroutine(CheckCatagory());
		}
		if (answerNumber != randomColorToButton) {
			gameOver.SetActive(true);
		}
	}
	
	
	IEnumerator CheckCatagory(){
		MusicManager.instance.Ding ();
		Clock.Insatance.GiveFeedBack (Clock.Insatance.timerIsTimer);
		yield return new WaitForSeconds (0.3f);
		if(lastScene == 1){
			Application.LoadLevel ("Transaction");
		}
		else{
			Application.LoadLevel (nextScene);
			
		}

	}
}
