/*
 * Copies the target's colour and text onto one of up to six answer buttons chosen at random, and
 * counts a press as right only when the pressed index matches that choice. A right press plays a
 * sound, reports to Clock, waits 0.3 seconds and loads the next scene; a wrong press shows
 * gameOver.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class PressWord : MonoBehaviour
{
    public Image answer1;
    public Image answer2;
    public Image answer3;  
    public Image answer4;  
    public Image answer5;  
    public Image answer6;  

    public Text answerText1;
    public Text answerText2;
    public Text answerText3;
    public Text answerText4;
    public Text answerText5;
    public Text answerText6;

    public Text rightAnswerText;
    public Image rightanswer;

    public GameObject gameOver;

    private int randomColorToButton;
    /// <summary>
    /// This is how many answer buttons are in play; the right one is picked from 1 to this value.
    /// </summary>
    public int numberOfAnswers;
    public int howManyGamesInThisLevel;

    void Awake()
    {
        // The level's game count is written to Clock only when Clock's firstInLevelCheck is 1.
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

        // The +1 makes numberOfAnswers itself reachable, so 4 gives 1 to 4. Only values 1 to 6
        // have a branch below, and the other buttons keep their scene colour and text.
        randomColorToButton = Random.Range(1, numberOfAnswers+1);//switch up the numbers on the buttons

        if (randomColorToButton == 1)
        {
            answer1.color = rightanswer.color;
            answerText1.text = rightAnswerText.text;
        }

        if (randomColorToButton == 2)
        {
            answer2.color = rightanswer.color;
            answerText2.text = rightAnswerText.text;
        }

        if (randomColorToButton == 3)
        {
            answer3.color = rightanswer.color;
            answerText3.text = rightAnswerText.text;
        }

        if (randomColorToButton == 4)
        {
            answer4.color = rightanswer.color;
            answerText4.text = rightAnswerText.text;
        }
        if (randomColorToButton == 5)
        {
            answer5.color = rightanswer.color;
            answerText5.text = rightAnswerText.text;
        }
        if (randomColorToButton == 6)
        {
            answer6.color = rightanswer.color;
            answerText6.text = rightAnswerText.text;
        }
    }

    
    public void checkIfRightBall(int answerNumber)
    {
        if (answerNumber == randomColorToButton)
        { StartCoroutine(CheckCatagory());}

        if (answerNumber != randomColorToButton)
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
