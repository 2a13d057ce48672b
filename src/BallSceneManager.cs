/*
 * Builds and checks one ball-counting question. BallGen objects raise the three colour counters in
 * their Awake. Start then picks a colour, takes its counter as the right answer, makes two wrong
 * answers and places all three on random buttons. A correct press plays a ding, shows speed
 * feedback from the clock and loads the next question scene or the Transaction scene. A wrong
 * press shows game over. In the first scene of a level, Awake also gives the clock the number of
 * questions.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
public class BallSceneManager : MonoBehaviour {
	public GameObject gameOver;
	//questions
	public Text questionBalls;
	private int questionColorGen;
	
	
	//answers
	public Text answer1;
	public Text answer2;
	public Text answer3;
	private int answer1Int;
	private int answer2Int;
	private int answer3Int;
	
	//colors
	public Color blue;
	public Color green;
	public Color red;
	
	//counter what balls there are
	public int redBallCounter;
	public int blueBallCounter;
	public int greenBallCounter;
	
	public int RightAnswear;
	public int setCorrectAnswearLocation;
	public int howManyGamesInThisLevel;
	
	
	
	
	
	private static BallSceneManager _ballsCounter;
	public int incorrectAnswer1;
	public int incorrectAnswer2;
	public int i;
	public int lastScene;
	public int nextScene;
	public int GameLevel;
	/// <summary>
	/// Searches the scene on every access; BallGen calls it once per ball.
	/// </summary>
	public static BallSceneManager ballsCounter{
		get{
			_ballsCounter = FindObjectOfType<BallSceneManager>();
			return _ballsCounter;
			
		}	
		
		
	}
	
	void Awake(){
		
		if (Clock.Insatance.firstInLevelCheck == 1) {
			Clock.Insatance.numberOfGamesInLevel = howManyGamesInThisLevel;
		}
		
		
		
	}
	
	// Use this for initialization
	void Start () {
		//Create question about color
		PlayerPrefs.SetInt ("LevelIs", GameLevel);
		PlayerPrefs.Save ();
		// Range(1, 4) gives 1, 2 or 3.
		questionColorGen = Random.Range (1, 4);
		
		if (questionColorGen == 1) {
			//question color blue
			if(GameLevel > 5){
				// Above level 5, the question text is tinted with a different colour from the one
				// it asks about.
				questionBalls.color = red;
			}
			questionBalls.text = "How many blue balls are there?";
			RightAnswear = blueBallCounter;
		}
		
		if (questionColorGen == 2) {
			//question color red	
			if(GameLevel > 5){
				questionBalls.color = green;
			}
			questionBalls.text = "How many red balls are there?";
			RightAnswear = redBallCounter;
		}
		
		if (questionColorGen == 3) {
			//question color green
			if(GameLevel > 5){
				questionBalls.color = blue;
			}
			questionBalls.text = "How many green balls are there?";
			RightAnswear = greenBallCounter;
		}
		
		setCorrectAnswearLocation = Random.Range (1, 4);
		
		setCorrectAnswearLocation = Random.Range (1, 4);
		
		GenIncorrectAnswer ();
		
		if (setCorrectAnswearLocation == 1) {
			answer1.text = RightAnswear.ToString();
			answer2.text = incorrectAnswer1.ToString ();
			answer3.text = incorrectAnswer2.ToString ();
		}
		
		if (setCorrectAnswearLocation == 2) {
			answer2.text = RightAnswear.ToString();
			answer1.text = incorrectAnswer1.ToString ();
			answer3.text = incorrectAnswer2.ToString ();
		}
		
		if (setCorrectAnswearLocation == 3) {
			answer3.text = RightAnswear.ToString();
			answer2.text = incorrectAnswer1.ToString ();
			answer1.text = incorrectAnswer2.ToString ();
		}
		
		// The labels are parsed back to numbers so that checkIfRightBall compares integers.
		answer1Int = int.Parse (answer1.text);
		answer2Int = int.Parse (answer2.text);
		answer3Int = int.Parse (answer3.text);
	}
	
	//Gen incorrect answers
	void GenIncorrectAnswer(){
		// i is between -3 and 2.
		i = Random.Range (-3, 3);
		//make sure no negs
		if (RightAnswear < 3) {
			// Below 3, the absolute value keeps the result non-negative; for example, 1 + (-3)
			// gives 2.
			incorrectAnswer1 = Mathf.Abs (i + RightAnswear);
		} else {
			incorrectAnswer1 = i + RightAnswear;
		}
		
		
		// For example, i = 2 with RightAnswear = 5 gives 3.
		incorrectAnswer2 = Mathf.Abs (i - RightAnswear);
		
		// Collisions are pushed upward, so the three values always differ. Example: RightAnswear 4
		// with i = 0 gives 4 for both wrong answers; the first becomes 5, then the second becomes
		// 6.
		if (incorrectAnswer1 == RightAnswear) {
			incorrectAnswer1++;
		}
		
		if (incorrectAnswer2 == RightAnswear || incorrectAnswer2 == incorrectAnswer1) {
			if(incorrectAnswer1 > RightAnswear){
				incorrectAnswer2 = incorrectAnswer1 + 1;
			}
			else{
				incorrectAnswer2 = RightAnswear + 1;
			}
			
		}

		if (RightAnswear == 0 && incorrectAnswer2 == 1 && incorrectAnswer1 == 1) {
			incorrectAnswer2++;
		}
		
	}
	
	
	//check if correct ball
	public void checkIfRightBall(int answerNumber){
		
		// answerNumber is the button index, 1 to 3, sent by the UI.
		if (answerNumber == 1 && answer1Int == RightAnswear) {
			StartCoroutine(CheckCatagory());
		}
		//
		if (answerNumber == 2 && answer2Int == RightAnswear) {
			StartCoroutine(CheckCatagory());
		}
		//
		if (answerNumber == 3 && answer3Int == RightAnswear) {
			StartCoroutine(CheckCatagory());
		}
		
		// Numbers other than 1 to 3 match neither check and do nothing.
		if ((answerNumber == 1 && answer1Int != RightAnswear) 
		    ||( answerNumber == 2 && answer2Int != RightAnswear) 
		    ||( answerNumber == 3 && answer3Int != RightAnswear)) {
			gameOver.SetActive(true);
		}
	}
	
	
	IEnumerator CheckCatagory(){
		MusicManager.instance.Ding ();
		// The feedback uses the seconds left on the clock at the moment of the answer.
		Clock.Insatance.GiveFeedBack (Clock.Insatance.timerIsTimer);
		// The pause lets the ding and the feedback show before the scene change destroys the clock
		// and banks its score.
		yield return new WaitForSeconds (0.3f);
		
		// lastScene = 1 marks the final question of the level.
		if(lastScene == 1){
			Application.LoadLevel ("Transaction");
		}
		else{
			Application.LoadLevel (nextScene);
		}

	}
}
