/*
 * Builds a three-number add-and-subtract question and shows its result on one of three randomly
 * chosen buttons, with two generated wrong values on the other two. Start picks the numbers,
 * computes answear, calls GenIncorrectAnswer, fills the button texts and parses them back into the
 * static answer ints. checkIfRightNumber compares only the pressed button's parsed value with
 * answear. A right press runs CheckCatagory, which plays a sound, reports to Clock, waits 0.3
 * seconds and loads the next scene; a wrong press shows gameOver.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class AddDim3 : MonoBehaviour
{
    public Text question;
    public Text answer1;
    public Text answer2;
    public Text answer3;
    public static int answer1Int;
    public static int answer2Int;
    public static int answer3Int;
    public static int answear;

    public int firstInt;
    public int secondeInt;
    public int thirdInt;
    public int setCorrectAnswearLocation;
    public int randomToRunLimit;
    public int randomToRunLimit1;
    public GameObject gameOver;

    public int howManyGamesInThisLevel;

    public int incorrectAnswer1;
    public int incorrectAnswer2;
    public int i;

    void Awake()
    {
        // The level's game count is written to Clock only when Clock's firstInLevelCheck is 1;
        // otherwise Clock keeps its existing value.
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
        // These static fields outlive the scene, so they are zeroed before the new question
        // overwrites them.
        answer1Int = 0;
        answer2Int = 0;
        answer3Int = 0;
        answear = 0;

        //for time counter
        PlayerPrefs.SetInt("LevelIs", GameLevel);
        PlayerPrefs.Save();


        firstInt = Random.Range(randomToRunLimit1, randomToRunLimit);

        secondeInt = Random.Range(randomToRunLimit1, randomToRunLimit);

        thirdInt = Random.Range(randomToRunLimit1, randomToRunLimit);
        // The expression is ordered so its result is never below zero. When first+second equals
        // third, both branches run and the second wins: for 2, 3 and 5 the question shows "5-2+3"
        // and the answer is 6.
        if (firstInt + secondeInt >= thirdInt)
        {
            answear = firstInt + secondeInt - thirdInt;
            question.text = firstInt.ToString() + "+" + secondeInt.ToString() + "-" + thirdInt.ToString();
        }
        if (firstInt + secondeInt <= thirdInt)
        {
            answear = thirdInt - firstInt + secondeInt;
            question.text = thirdInt.ToString() + "-" + firstInt.ToString() + "+" + secondeInt.ToString();
        }

        // Unity's int Random.Range excludes the max, so this gives 1, 2 or 3.
        setCorrectAnswearLocation = Random.Range(1, 4);

        GenIncorrectAnswer();

        if (setCorrectAnswearLocation == 1)
        {
            answer1.text = answear.ToString();
            answer2.text = incorrectAnswer1.ToString();
            answer3.text = incorrectAnswer2.ToString();
        }
        if (setCorrectAnswearLocation == 2)
        {
            answer2.text = answear.ToString();
            answer1.text = incorrectAnswer1.ToString();
            answer3.text = incorrectAnswer2.ToString();
        }
        if (setCorrectAnswearLocation == 3)
        {
            answer3.text = answear.ToString();
            answer2.text = incorrectAnswer1.ToString();
            answer1.text = incorrectAnswer2.ToString();
        }

        // The values are parsed back from the button texts so the check compares exactly what is
        // shown.
        answer1Int = int.Parse(answer1.text);
        answer2Int = int.Parse(answer2.text);
        answer3Int = int.Parse(answer3.text);


    }

    void GenIncorrectAnswer()
    {

        // i is -6 to 5. For answear 7 and i 0, incorrectAnswer1 is 7 and is bumped to 8;
        // incorrectAnswer2 is |0-7| = 7, which equals the answer, so it becomes 8+1 = 9.
        i = Random.Range(-6, 6);//create random number for increment
        if (answear < 6)
        {
            incorrectAnswer1 = Mathf.Abs(i + (answear));//abs so number will always be positive
        }
        else
        {
            incorrectAnswer1 = i + (answear);

        }
        incorrectAnswer2 = Mathf.Abs(i - (answear));//abs so number will always be positive
        if (incorrectAnswer1 == answear)
        {
            incorrectAnswer1++;
        }
        if (incorrectAnswer2 == answear || incorrectAnswer2 == incorrectAnswer1)
        {
            if (incorrectAnswer1 > answear)//to avoid to equal number
            {
                incorrectAnswer2 = incorrectAnswer1 + 1;

            }
            else
            {
                incorrectAnswer2 = answear + 1;
            }
        }

        if (answear == 0 && incorrectAnswer2 == 1 && incorrectAnswer1 == 1)
        {
            incorrectAnswer2++;
        }
    }

    //Called from button. On click calls this function and sends the Number of coresponding button.
    //If its the right one, next question called. Else, Game Over.
    public void checkIfRightNumber(int answerNumber)
    {
        if (answerNumber == 1 && answer1Int == answear)
        {  StartCoroutine(CheckCatagory()); }

        if (answerNumber == 2 && answer2Int == answear)
        {  StartCoroutine(CheckCatagory()); }

        if (answerNumber == 3 && answer3Int == answear)
        {  StartCoroutine(CheckCatagory()); }

        // && binds before ||, so this reads as three pairs and only the pressed button's value is
        // tested against answear.
        if (answerNumber == 1 && answer1Int != answear || (answerNumber == 2 && answer2Int != answear 
            || answerNumber == 3 && answer3Int != answear))
        { gameOver.SetActive(true); }
    }

    IEnumerator CheckCatagory()
    {
        MusicManager.instance.Ding();

        Clock.Insatance.GiveFeedBack(Clock.Insatance.timerIsTimer);
        yield return new WaitForSeconds(.3f);

        // A lastScene of 1 loads the scene named Transaction; any other value loads nextScene by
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
