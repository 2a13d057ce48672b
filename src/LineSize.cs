/*
 * Grades a three-choice question whose correct value, rightAnswear, is set on the component;
 * GenIncorrectAnswer handles only the values 1, 2 and 3. Start places it in a random slot beside
 * the other two numbers of that set and parses the button texts into instance ints.
 * checkIfRightNumber shows gameOver on a miss or runs CheckCatagory, which rings, informs the
 * Clock and loads the next scene.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class LineSize : MonoBehaviour {
	public Text answer1, answer2, answer3;
	/// <summary>
	/// These are instance fields, filled from the button texts at the end of Start.
	/// </summary>
	public int answer1Int , answer2Int, answer3Int; 
	public int rightAnswear;
	public GameObject gameOver;
	public int randomAnswerToButton;
	public int howManyGamesInThisLevel;
	public int incorrectAnswer1, incorrectAnswer2, i;
	public int lastScene, nextScene, GameLevel;

	// Use this for initialization
	void Awake () {
		if(Clock.Insatance.firstInLevelCheck == 1){
			Clock.Insatance.numberOfGamesInLevel = howManyGamesInThisLevel;
		}
	}

	void Start () {
		PlayerPrefs.SetInt("LevelIs",GameLevel);
		PlayerPrefs.Save();
		randomAnswerToButton = Random.Range(1,4);
		GenIncorrectAnswer();
		if(randomAnswerToButton == 1){
			answer1.text = rightAnswear.ToString();
			answer2.text = incorrectAnswer1.ToString();
			answer3.text = incorrectAnswer2.ToString();
		}
		if(randomAnswerToButton == 2){
			answer2.text = rightAnswear.ToString();
			answer1.text = incorrectAnswer1.ToString();
			answer3.text = incorrectAnswer2.ToString();
		}
		if(randomAnswerToButton == 3){
			// In this slot the wrong values go to buttons 1 and then 2, so a rightAnswear of 2
			// reads 1, 3, 2 across the buttons.
			answer3.text = rightAnswear.ToString();
			answer1.text = incorrectAnswer1.ToString();
			answer2.text = incorrectAnswer2.ToString();
		}
		answer1Int = int.Parse(answer1.text);
		answer2Int = int.Parse(answer2.text);
		answer3Int = int.Parse(answer3.text);
	}
	void  GenIncorrectAnswer(){
		// The wrong values are the other two members of 1 to 3; for any other rightAnswear both
		// keep their inspector values.
		if(rightAnswear == 1){
			incorrectAnswer1 = 2;
			incorrectAnswer2 = 3;
		}
		if(rightAnswear == 2){
			incorrectAnswer1 = 1;
			incorrectAnswer2 = 3;
		}
		if(rightAnswear == 3){
			incorrectAnswer1 = 2;
			incorrectAnswer2 = 1;
		}
	}
	public void checkIfRightNumber(int answerNumber){
		if(answerNumber == 1 && answer1Int == rightAnswear){
			StartCoroutine(CheckCatagory());
		}
		if(answerNumber == 2 && answer2Int == rightAnswear){
			StartCoroutine(CheckCatagory());
		}
		if(answerNumber == 3 && answer3Int == rightAnswear){
			StartCoroutine(CheckCatagory());
		}
		if(answerNumber == 1 && answer1Int != rightAnswear || answerNumber == 2 && answer2Int != rightAnswear || answerNumber == 3 && answer3Int != rightAnswear){
			gameOver.SetActive(true);

		}
	
	}
	IEnumerator CheckCatagory() {
		MusicManager.instance.Ding ();
		Clock.Insatance.GiveFeedBack (Clock.Insatance.timerIsTimer);
		yield return new WaitForSeconds (0.3f);
		if(lastScene == 1) {
			Application.LoadLevel("Transaction");
		}else{
			Application.LoadLevel(nextScene);
		}
	}
}
