/*
 * Shows a random number of coloured balls for the current GameLevel and asks the player to pick
 * that count from three buttons. Start must run showBalls before GenIncorrectAnswer, because
 * showBalls sets rightAnswear and the wrong values are built from it; the right value is then
 * placed on a random button. checkIfRightBall compares only the pressed button's index with that
 * random position, not the button text. A right press plays a sound, reports to Clock, waits 0.3
 * seconds and loads the next scene; a wrong press shows gameOver.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class DifColor : MonoBehaviour
{
    public Text answer1;
    public Text answer2;
    public Text answer3;

    /// <summary>
    /// This is the index, 1 to 3, of the button holding the right count; checkIfRightBall relies on
    /// it.
    /// </summary>
    public int randomAnswerToButton;
    public int howManyGamesInThisLevel;

    /// <summary>
    /// This is the number of balls shown, set only in showBalls; it stays 0 when GameLevel is
    /// outside 1 to 10.
    /// </summary>
    private int rightAnswear;

    public GameObject gameOver;
    public GameObject colorBall1;
    public GameObject colorBall2;
    public GameObject colorBall3;
    public GameObject colorBall4;
    public GameObject colorBall5;
    public GameObject colorBall6;
    public GameObject colorBall7;
    public GameObject colorBall8;
    public GameObject colorBall9;
    public GameObject colorBall10;


    void Awake()
    {
        // The level's game count is written to Clock only when Clock's firstInLevelCheck is 1.
        if (Clock.Insatance.firstInLevelCheck == 1)
        {
            Clock.Insatance.numberOfGamesInLevel = howManyGamesInThisLevel;
        }
    }

    public int incorrectAnswer1;
    public int incorrectAnswer2;
    public int i;
    public int lastScene;
    public int nextScene;
    public int GameLevel;
    void Start()
    {
        //for time counter
        PlayerPrefs.SetInt("LevelIs", GameLevel);
        PlayerPrefs.Save();

        showBalls();
        randomAnswerToButton = Random.Range(1, 4);//switch up the numbers on the buttons

        GenIncorrectAnswer();

        if (randomAnswerToButton == 1)
        {
            answer1.text = rightAnswear.ToString();
            answer2.text = incorrectAnswer1.ToString();
            answer3.text = incorrectAnswer2.ToString();
        }

        // For position 2 the wrong values go to buttons 3 and 1, so the button order differs from
        // the other two cases.
        if (randomAnswerToButton == 2)
        {
            answer2.text = rightAnswear.ToString();
            answer3.text = incorrectAnswer1.ToString();
            answer1.text = incorrectAnswer2.ToString();
        }

        if (randomAnswerToButton == 3)
        {
            answer3.text = rightAnswear.ToString();
            answer2.text = incorrectAnswer1.ToString();
            answer1.text = incorrectAnswer2.ToString();
        }


    }

    void GenIncorrectAnswer()
    {
        // i is -3 to 1. For rightAnswear 4 and i 0, incorrectAnswer1 is 4 and is bumped to 5;
        // incorrectAnswer2 is |0-4| = 4, which equals the answer, so it becomes 5+1 = 6.
        i = Random.Range(-3, 2);//create random number for increment
        // Below 3 the sum i + rightAnswear could be negative, so Abs keeps it at zero or more;
        // from 3 up, even the lowest i of -3 leaves the sum non-negative.
        if (rightAnswear<3)
        {
            incorrectAnswer1 = Mathf.Abs(i + (rightAnswear));//abs so number will always be positive

        }
        else
        {
            incorrectAnswer1 = i + (rightAnswear);

        }
        incorrectAnswer2 = Mathf.Abs(i - (rightAnswear));//abs so number will always be positive
        if (incorrectAnswer1 == rightAnswear)
        {
            incorrectAnswer1++;
        }
        // A clash is moved to one above the larger of the right value and incorrectAnswer1, so all
        // three numbers end up different.
        if (incorrectAnswer2 == rightAnswear || incorrectAnswer2 == incorrectAnswer1)
        {
            if (incorrectAnswer1 > rightAnswear)//to avoid to equal number
            {
                incorrectAnswer2 = incorrectAnswer1 + 1;

            }
            else
            {
                incorrectAnswer2 = rightAnswear + 1;
            }
            
            if (rightAnswear == 0 && incorrectAnswer2 == 1 && incorrectAnswer1==1)
            {
                incorrectAnswer2++;
            }
        }
    }

    void showBalls()
    {

        // Each level draws a count from a range whose upper bound is excluded, then activates
        // balls 1 through that count. For example, level 3 draws 3 or 4, and a 4 turns on balls 1
        // to 4.
        if (GameLevel == 1)
        {
            rightAnswear = Random.Range(1, 3);
            if (rightAnswear >= 1)
            {
                colorBall1.SetActive(true);
            }
            if (rightAnswear == 2)
            {
                colorBall2.SetActive(true);
            }


        }
        if (GameLevel == 2)
        {
            rightAnswear = Random.Range(2, 4);
            if (rightAnswear >= 2)
            {
                colorBall2.SetActive(true);
                colorBall1.SetActive(true);
            }
            if (rightAnswear == 3)
            {
                colorBall3.SetActive(true);
            }
        }
        if (GameLevel == 3)
        {
            rightAnswear = Random.Range(3, 5);
            if (rightAnswear >= 3)
            {
                colorBall3.SetActive(true);
                colorBall2.SetActive(true);
                colorBall1.SetActive(true);
            }
            if (rightAnswear == 4)
            {
                colorBall4.SetActive(true);
            }
        }
        if (GameLevel == 4)
        {
            rightAnswear = Random.Range(4, 6);
            if (rightAnswear >= 4)
            {
                colorBall4.SetActive(true);
                colorBall3.SetActive(true);
                colorBall2.SetActive(true);
                colorBall1.SetActive(true);
            }
            if (rightAnswear == 5)
            {
                colorBall5.SetActive(true);
            }
        }

        // Level 5 draws from three values (4, 5 or 6), where the earlier levels draw from two.
        if (GameLevel == 5)
        {
            rightAnswear = Random.Range(4, 7);
            if (rightAnswear >= 4)
            {
                colorBall4.SetActive(true);
                colorBall4.SetActive(true);
                colorBall3.SetActive(true);
                colorBall2.SetActive(true);
                colorBall1.SetActive(true);
            }
            if (rightAnswear >= 5)
            {
                colorBall5.SetActive(true);
            }
            if (rightAnswear == 6)
            {
                colorBall6.SetActive(true);
            }
        }

        if (GameLevel == 6)
        {
            rightAnswear = Random.Range(5, 7);
            if (rightAnswear >= 5)
            {
                colorBall5.SetActive(true);
                colorBall4.SetActive(true);
                colorBall3.SetActive(true);
                colorBall2.SetActive(true);
                colorBall1.SetActive(true);
            }
            if (rightAnswear == 6)
            {
                colorBall6.SetActive(true);
            }

        }

        if (GameLevel == 7)
        {
            rightAnswear = Random.Range(6, 9);
            if (rightAnswear >= 6)
            {
                colorBall6.SetActive(true);
                colorBall6.SetActive(true);
                colorBall5.SetActive(true);
                colorBall4.SetActive(true);
                colorBall3.SetActive(true);
                colorBall2.SetActive(true);
                colorBall1.SetActive(true);
            }
            if (rightAnswear >= 7)
            {
                colorBall7.SetActive(true);
            }
            if (rightAnswear >= 8)
            {
                colorBall8.SetActive(true);
            }

        }

        // Level 8 draws 7, 8 or 9, and adds balls 8 and 9 as the count reaches them.
        if (GameLevel == 8)
        {
            rightAnswear = Random.Range(7, 10);
            if (rightAnswear >= 7)
            {
                colorBall7.SetActive(true);
                colorBall7.SetActive(true);
                colorBall6.SetActive(true);
                colorBall5.SetActive(true);
                colorBall4.SetActive(true);
                colorBall3.SetActive(true);
                colorBall2.SetActive(true);
                colorBall1.SetActive(true);
            }
            if (rightAnswear >= 8)
            {
                colorBall8.SetActive(true);
            }
            if (rightAnswear >= 9)
            {
                colorBall9.SetActive(true);
            }

        }

        // Levels 9 and 10 share one range, 8 to 10. Any other GameLevel activates no balls and
        // leaves rightAnswear at 0.
        if (GameLevel == 9 || GameLevel == 10)
        {
            rightAnswear = Random.Range(8, 11);
            if (rightAnswear >= 8)
            {
                colorBall8.SetActive(true);
                colorBall7.SetActive(true);
                colorBall6.SetActive(true);
                colorBall5.SetActive(true);
                colorBall4.SetActive(true);
                colorBall3.SetActive(true);
                colorBall2.SetActive(true);
                colorBall1.SetActive(true);
            }
            if (rightAnswear >= 9)
            {
                colorBall9.SetActive(true);
            }
            if (rightAnswear == 10)
            {
                colorBall10.SetActive(true);
            }
        }

    }

    /// <summary>
    /// answerNumber is the button index, 1 to 3, sent by the pressed button.
    /// </summary>
    public void checkIfRightBall(int answerNumber)
    {
        if (answerNumber == randomAnswerToButton)
        {
            StartCoroutine(CheckCatagory());
        }
        else
        {
            gameOver.SetActive(true);
        }

    }

    IEnumerator CheckCatagory()
    {
        MusicManager.instance.Ding();

        Clock.Insatance.GiveFeedBack(Clock.Insatance.timerIsTimer);
        // The scene load waits 0.3 seconds after the sound and the Clock feedback are started.
        yield return new WaitForSeconds(.3f);

        // A lastScene of 1 loads the scene named Transaction; otherwise nextScene is loaded by
        // build index.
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
