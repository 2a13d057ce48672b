/*
 * Copies the target image's colour onto one of three answer images chosen at random, and counts a
 * press as right only when the pressed button's index matches that choice. A right press plays a
 * sound, reports to Clock, waits 0.3 seconds and loads the next scene; a wrong press shows
 * gameOver.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class MixColorsSceneManager : MonoBehaviour
{
    public Image answer1;
    public Image answer2;
    public Image answer3;  
    public Image rightAnswear;

    public GameObject gameOver;

    private int randomAnswerToButton;
    public int howManyGamesInThisLevel;

    void Awake()
    {
        if (Clock.Insatance.firstInLevelCheck == 1)
        {
            Clock.Insatance.numberOfGamesInLevel = howManyGamesInThisLevel;
        }
    }

    public int lastScene;
    public int nextScene;
    public int GameLevel;
    void Start()
    {
        //for time counter
        PlayerPrefs.SetInt("LevelIs", GameLevel);
        PlayerPrefs.Save();
        // The max is excluded, so this gives 1, 2 or 3; the other two images keep their scene
        // colours.
        randomAnswerToButton = Random.Range(1, 4);//switch up the numbers on the buttons

        if (randomAnswerToButton == 1)
        {
            answer1.color = rightAnswear.color;
        }

        if (randomAnswerToButton == 2)
        {
            answer2.color = rightAnswear.color;
        }

        if (randomAnswerToButton == 3)
        {
            answer3.color = rightAnswear.color;
        }
    }
    
    public void checkIfRightBall(int answerNumber)
    {
        if (answerNumber == randomAnswerToButton)
        { StartCoroutine(CheckCatagory());}

        if (answerNumber != randomAnswerToButton)
        { gameOver.SetActive(true); }
       
    }

    IEnumerator CheckCatagory()
    {
        MusicManager.instance.Ding();

        Clock.Insatance.GiveFeedBack(Clock.Insatance.timerIsTimer);
        yield return new WaitForSeconds(.3f);

        // A lastScene of 1 loads Transaction; otherwise nextScene is loaded by build index.
        if (lastScene == 1)
        {
            Application.LoadLevel("Transaction");
        }
        else
        {
            Application.LoadLevel(nextScene);
        }
    }



}
