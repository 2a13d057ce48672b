using UnityEngine;

public class LineMovement : MonoBehaviour
{
    //ref for the movemen variables and counter for up&down for final check
    private int movementR1;
    private int movementR2;
    public int speed;
    int upOrDown;
    public static int linesUpCounter; 
    public static int linesDownCounter;


    void Start()
    {
       
        linesUpCounter = 0;
        linesDownCounter = 0;
        movementR1 = Random.Range(-4, -2);//gen random number for movement one direction
        movementR2 = Random.Range(2, 4);//gen random number for movement other direction
        upOrDown = Random.Range(0, 2);// 50%-50% chance to get movemnt up or down
    }



    void Update()
    {

        Vector2 movement1 = new Vector2(0, movementR2); // movement up/rigth
        Vector2 movement2 = new Vector2(0, movementR1); // movement down/left


        if (upOrDown == 0)
        {
            transform.Translate(movement2 * Time.deltaTime * speed);
            linesDownCounter++;//counter++ for final check

        }

        if (upOrDown >= 1)
        {
            transform.Translate(movement1 * Time.deltaTime * speed);
            linesUpCounter++;//counter++ for final check

        }

    }
}
