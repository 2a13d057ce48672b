/*
 * Ends the lines round by comparing the pressed button's direction with LineMovement's static up
 * and down counters, which are raised on each frame a line moves.
 */
using UnityEngine;
using System.Collections;

public class LinesSceneManger : MonoBehaviour
{
    //ref the game over obj
    public GameObject gameOver;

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
        PlayerPrefs.SetInt("LevelIs", GameLevel);
        PlayerPrefs.Save();
    }

    //this function being called from the buttons.
    ///if it is up button it sends 1, if down button->0
    public void checkIfRight(int upOrDown)
    {
        //check if one is more then the other 
        if (upOrDown == 1 && LineMovement.linesUpCounter > LineMovement.linesDownCounter)
        {
            StartCoroutine(CheckCatagory());
        }
        if (upOrDown == 0 && LineMovement.linesUpCounter < LineMovement.linesDownCounter)
        {
            StartCoroutine(CheckCatagory());
        }
        // A matching majority runs CheckCatagory and the opposite majority shows gameOver; when
        // the two counters are equal no branch runs and the press does nothing.
        if (upOrDown == 1 && LineMovement.linesUpCounter < LineMovement.linesDownCounter ||
            upOrDown == 0 && LineMovement.linesUpCounter > LineMovement.linesDownCounter)
        {
            gameOver.SetActive(true);
        }

    }

    IEnumerator CheckCatagory()
    {
        MusicManager.instance.Ding();

        Clock.Insatance.GiveFeedBack(Clock.Insatance.timerIsTimer);
        yield return new WaitForSeconds(.3f);

        // A lastScene of 1 loads Transaction; any other value loads nextScene by build index.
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
