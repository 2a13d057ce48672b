using UnityEngine;
using UnityEngine.UI;

public class PersonGen : MonoBehaviour {

    //ref of each person-picture to decide which cloth will be assigned 
    public static int randomPersonColor;
    public Image personColorSprite;
    public Sprite  blue;
    public Sprite  red;
    public Sprite  green;


    void Awake()
    {
        //get the picture component of this picture prefab 
        personColorSprite = GetComponent<Image>();
        //get random number
        randomPersonColor = Random.Range(0, 3);

        //give this prefabe a cloth and increse counter
        if (randomPersonColor == 0)
        {
            personColorSprite.sprite = blue;
            HowManyScene.peopleCounter.bluePersonCounter++;//count the num.o.person according to color 

        }

        if (randomPersonColor == 1)
        {
            personColorSprite.sprite = red;
            HowManyScene.peopleCounter.redPersonCounter++;//count the num.o.person according to color 


        }

        if (randomPersonColor == 2)
        {
            personColorSprite.sprite = green;
            HowManyScene.peopleCounter.greenPersonCounter++;//count the num.o.person according to color 

        }

    }

}
