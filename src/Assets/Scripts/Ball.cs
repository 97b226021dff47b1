/*
 * Moves the ball each frame along a unit direction, bouncing it off the top and bottom screen
 * edges that GameManger stores, and reversing its horizontal direction when it touches a paddle.
 * When the ball crosses the left or right edge, it freezes both paddles through their shared
 * static speed, slows down, and counts down before reloading the "Game" scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Ball : MonoBehaviour
{
    [SerializeField]
    private float timeLeft = 1.7f;

    public AudioSource HitSound;
    private Vector2 direction;
    [SerializeField]
    public float speed;
    private int count;
    private float radius;
    void Start()
    {
        // Vector2.one.normalized is about (0.707, 0.707), so the ball starts heading up and right
        // at speed units per second.
        direction = Vector2.one.normalized;
        radius = this.transform.localScale.x / 2;
        this.HitSound=GetComponent<AudioSource>(); 
    }

    // Update is called once per frame
    void Update()
    {
        this.transform.Translate(direction * speed * Time.deltaTime);

        // The sign checks let each bounce flip only once, even if the ball stays past the edge for
        // several frames. Offsetting by radius keeps the ball's edge, not its centre, at the
        // bound.
        if (this.transform.position.y < (GameManger.bottomLeft.y+radius) && direction.y < 0)
        {
            direction.y = -direction.y;
        }
        if (this.transform.position.y > GameManger.topRight.y-radius && direction.y > 0)
        {
            direction.y = -direction.y;
        }
        // Once past a side edge, this block runs every frame while the ball drifts outward, so
        // timeLeft (1.7) reaches zero about 1.7 seconds later.
        if (this.transform.position.x < GameManger.bottomLeft.x + radius && direction.x < 0)
        {
            Debug.Log("Right Player Wins!!");
            Paddle.speed=0;
            speed=0.5f;
            
            timeLeft -= Time.deltaTime;
            if(timeLeft < 0)
            {
                SceneManager.LoadScene("Game");
            }
        }
        if (this.transform.position.x > GameManger.topRight.x-radius && direction.x > 0)
        {
            Debug.Log("Left Player Wins!!");
            Paddle.speed=0;
            speed=0.5f;
            timeLeft -= Time.deltaTime;
            if(timeLeft < 0)
            {
                SceneManager.LoadScene("Game");
            }
        }
        
    }
    void OnTriggerEnter2D(Collider2D others)
    {
        
        if (others.tag == "Paddle")
        {
            bool isRight = others.GetComponent<Paddle>().isRight;
            HitSound.Play();
            // The ball flips only while moving toward that paddle, so a repeat trigger during
            // overlap cannot send it back into the paddle.
            if (isRight && direction.x > 0)
            {
                direction.x = -direction.x;
            }
            if (isRight == false && direction.x <0)
            {
                direction.x = -direction.x;
            }
            
        }

    }
}
