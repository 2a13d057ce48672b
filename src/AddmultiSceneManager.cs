using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class AddmultiSceneManager : MonoBehaviour {
	public Text question, answer1, answer2, answer3;
	public static int answer1Int, answer2Int, answer3Int, answear;
	public int firstInt, secondeInt, thirdInt, setCorrectAnswearLocation, 
    randomToRunLimit, randomToRunLimit1;
	public GameObject gameOver;
	public int howManyGamesInThisLevel;
	public int incorrectAnswer1, incorrectAnswer2, i;
	public int lastScene, nextScene, GameLevel;

	// Use this for initialization
	void Awake () {
		//set the total number of games for the clock so the clock can use it in its logic
		if(Clock.Insatance.firstInLevelCheck == 1){
			Clock.Insatance.numberOfGamesInLevel = howManyGamesInThisLevel;
		}
	}

	void Start () {
		//set the level using playerpref so the Clock has record of the level at a later time
		answer1Int = 0;answer2Int = 0;answer3Int = 0;answear = 0;
		PlayerPrefs.SetInt("LevelIs",GameLevel);
		PlayerPrefs.Save();
		//get the random sums ready
		firstInt = Random.Range(randomToRunLimit1,randomToRunLimit);
		secondeInt = 	Random.Range(randomToRunLimit1,randomToRunLimit);
		thirdInt = Random.Range(randomToRunLimit1,randomToRunLimit);
		answear = secondeInt * firstInt + thirdInt;
		//set the question text to have the random numbers that found
		question.text = firstInt.ToString() + "x" + secondeInt.ToString() + "+" + thirdInt.ToString();
		//set the incorrect answers
		GenIncorrectAnswer();
		//set the answears on the buttons in random order so the correct answear location will be random
		setCorrectAnswearLocation = Random.Range(1,4);
		if(setCorrectAnswearLocation == 1){
			answer1.text = answear.ToString();
			answer2.text = incorrectAnswer1.ToString();
			answer3.text = incorrectAnswer2.ToString();
		}
		if(setCorrectAnswearLocation == 2){
			answer2.text = answear.ToString();
			answer1.text = incorrectAnswer1.ToString();
			answer3.text = incorrectAnswer2.ToString();
		}
		if(setCorrectAnswearLocation == 3){
			answer3.text = answear.ToString();
			answer2.text = incorrectAnswer1.ToString();
			answer1.text = incorrectAnswer2.ToString();
		}
		//pass the text of the button to int so we can use them later
		answer1Int = int.Parse(answer1.text);
		answer2Int = int.Parse(answer2.text);
		answer3Int = int.Parse(answer3.text);
	}
	void  GenIncorrectAnswer(){
		i = Random.Range(-6,6);
		if(answear < 6){
			incorrectAnswer1 = Mathf.Abs(i+answear);
		}else{
			incorrectAnswer1 = i+answear;
		}
		incorrectAnswer2 = Mathf.Abs(i-answear);
		if(incorrectAnswer1 == answear){
			incorrectAnswer1 ++;
		}
		if(incorrectAnswer2 == answear||incorrectAnswer2 == incorrectAnswer1){
			if(incorrectAnswer1 > answear){
				incorrectAnswer2 = incorrectAnswer1 + 1;
			}else{
				incorrectAnswer2 = answear +1;
			}
		}
		if(answear == 0 && incorrectAnswer2 == 1 && incorrectAnswer1 == 1){
			incorrectAnswer2 ++;
		}
	}
	public void checkIfRightNumber(int answerNumber){
		if(answerNumber == 1 && answer1Int == answear){
			StartCoroutine(CheckCatagory());
		}
		if(answerNumber == 2 && answer2Int == answear){
			StartCoroutine(CheckCatagory());
		}
		if(answerNumber == 3 && answer3Int == answear){
			StartCoroutine(CheckCatagory());
		}
		if(answerNumber == 1 && answer1Int != answear || answerNumber == 2 && answer2Int != answear || answerNumber == 3 && answer3Int != answear){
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
