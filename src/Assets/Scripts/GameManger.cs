/*
 * Spawns the ball and two paddles from prefabs and publishes the screen corners in world units as
 * statics that Ball and Paddle read.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class GameManger : MonoBehaviour
{
    public Ball ball;
    public Paddle paddle;
    public static Vector2 bottomLeft;
    public static Vector2 topRight;
    void Start()
    {
        Instantiate(ball);
        Paddle rightpaddle = Instantiate(paddle);
        Paddle leftpaddle = Instantiate(paddle);
        // These bounds must be set before init places the paddles against them.
        bottomLeft = Camera.main.ScreenToWorldPoint(new Vector2(0, 0));
        topRight = Camera.main.ScreenToWorldPoint(new Vector2(Screen.width, Screen.height));
        rightpaddle.init(true);
        leftpaddle.init(false);
    }

    
}
