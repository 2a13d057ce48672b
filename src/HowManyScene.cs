/*
 * Asks how many figures of one randomly chosen colour are on screen and offers three numeric
 * answers. PersonGen raises the colour counters in its Awake through peopleCounter. Start then
 * picks the colour, takes its counter as RightAnsweatPerson, builds two wrong values, places the
 * right one on a random button and parses the texts back into the answer ints. checkIfRightPerson
 * compares the pressed button's value with the right count: a match runs CheckCatagory, which
 * plays a sound, reports to Clock, waits 0.3 seconds and loads the next scene, and a mismatch
 * shows gameOver.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class HowManyScene : MonoBehaviour
{
    public GameObject gameOver;
    public Text questionPerson;

    private int questionColorGen;



    public Text answer1;
    public Text answer2;
    public Text answer3;

    int answer1Int;
    int answer2Int;
    int answer3Int;

    public Color blue;
    public Color green;
    public Color red;

    /// <summary>
    /// PersonGen raises these once per figure; Start reads them, so they must be complete before it
    /// runs.
    /// </summary>
    public int redPersonCounter;
    public int bluePersonCounter;
    public int greenPersonCounter;

    public int RightAnsweatPerson;
    public int setCorrectAnswearLocation;
    public int howManyGamesInThisLevel;

    void Awake()
    {
        // The level's game count is written to Clock only when Clock's firstInLevelCheck is 1.
        if (Clock.Insatance.firstInLevelCheck == 1)
        {
            Clock.Insatance.numberOfGamesInLevel = howManyGamesInThisLevel;
        }
    }



    private static HowManyScene _peopleCounter;

    /// <summary>
    /// Each access runs FindObjectOfType again and overwrites _peopleCounter; it returns null when
    /// no HowManyScene is in the scene.
    /// </summary>
    public static HowManyScene peopleCounter
    {
        get
        {
            _peopleCounter = FindObjectOfType<HowManyScene>();
            return _peopleCounter;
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

        questionColorGen = Random.Range(1, 4);//create random number

        if (questionColorGen == 1)
        {
            // Above level 5 the question text is tinted a different colour from the one asked; for
            // example, the blue question is shown in green.
            if (GameLevel > 5)
            { questionPerson.color = green; }
            

            questionPerson.text = "How many blue men do you see?";
            RightAnsweatPerson = bluePersonCounter;//put the right answear

        }
        if (questionColorGen == 2)
        {
            if (GameLevel > 5)
            { questionPerson.color = blue; }

            questionPerson.text = "How many red men do you see?";
            RightAnsweatPerson = redPersonCounter;//put the right answear
        }
        if (questionColorGen == 3)
        {
            if (GameLevel > 5)
            { questionPerson.color = red; }

            questionPerson.text = "How many green men do you see?";
            RightAnsweatPerson = greenPersonCounter;//put the right answear
        }

        setCorrectAnswearLocation = Random.Range(1, 4);//swithc the location of the buttons
        GenIncorrectAnswer();

        if (setCorrectAnswearLocation == 1)
        {
            answer1.text = RightAnsweatPerson.ToString();
            answer2.text = incorrectAnswer1.ToString();
            answer3.text = incorrectAnswer2.ToString();
        }
        if (setCorrectAnswearLocation == 2)
        {
            answer2.text = RightAnsweatPerson.ToString();
            answer1.text = incorrectAnswer1.ToString();
            answer3.text = incorrectAnswer2.ToString();
        }
        // For position 3 the wrong values fill buttons 1 and 2 in order.
        if (setCorrectAnswearLocation == 3)
        {
            answer3.text = RightAnsweatPerson.ToString();
            answer1.text = incorrectAnswer1.ToString();
            answer2.text = incorrectAnswer2.ToString();
        }

        answer1Int = int.Parse(answer1.text);
        answer2Int = int.Parse(answer2.text);
        answer3Int = int.Parse(answer3.text);
    }

    void GenIncorrectAnswer()
    {
        // i is -4 to 3. For a count of 2 and i -3, incorrectAnswer1 is |-1| = 1 and
        // incorrectAnswer2 is |-5| = 5, with no clash.
        i = Random.Range(-4, 4);//create random number for increment
        if (RightAnsweatPerson<4)
        {
            incorrectAnswer1 = Mathf.Abs(i + (RightAnsweatPerson));//abs so number will always be positive
        }
        else
        {
            incorrectAnswer1= i + (RightAnsweatPerson);

        }
        incorrectAnswer2 = Mathf.Abs(i - (RightAnsweatPerson));//abs so number will always be positive
        if (incorrectAnswer1 == RightAnsweatPerson)
        {
            incorrectAnswer1++;
        }
        if (incorrectAnswer2 == RightAnsweatPerson || incorrectAnswer2 == incorrectAnswer1)
        {
            if (incorrectAnswer1 > RightAnsweatPerson)//to avoid to equal number
            {
                incorrectAnswer2 = incorrectAnswer1 + 1;

            }
            else
            {
                incorrectAnswer2 = RightAnsweatPerson + 1;
            }

        }

        if (RightAnsweatPerson == 0 && incorrectAnswer2 == 1 && incorrectAnswer1 == 1)
        {
            incorrectAnswer2++;
        }

    }


    //Called from button. On click calls this function and sends the Number of coresponding button.
    //If its the right one, next question called. Else, Game Over.
    public void checkIfRightPerson(int answerNumber)
    {
        if (answerNumber == 1 && answer1Int == RightAnsweatPerson)
        { StartCoroutine(CheckCatagory()); }

        if (answerNumber == 2 && answer2Int == RightAnsweatPerson)
        {  StartCoroutine(CheckCatagory()); }

        if (answerNumber == 3 && answer3Int == RightAnsweatPerson)
        {  StartCoroutine(CheckCatagory()); }

        // && binds before ||, so only the pressed button's parsed value is compared with
        // RightAnsweatPerson.
        if (answerNumber == 1 && answer1Int != RightAnsweatPerson || (answerNumber == 2 && answer2Int != RightAnsweatPerson || answerNumber == 3 && answer3Int != RightAnsweatPerson))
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
