/*
 * Moves a paddle vertically from its side's input axis and stops it at the screen edges. The
 * static speed is shared by both paddles, so Ball zeroing it freezes both.
 */
using UnityEngine;

public class Paddle : MonoBehaviour
{
    private float hight;
    [SerializeField]
    public static float speed;
    private string input;
    public bool isRight;
    // Start is called before the first frame update
    void Start()
    {
        hight = transform.localScale.y;
        // Each paddle's Start resets the shared speed to 20, which restores movement after a scene
        // reload.
        speed = 20;

    }
    
    
    /// <summary>
    /// GameManger calls this right after Instantiate, before Start runs. It records the side,
    /// places the paddle 0.8 units in from that edge at y 0, and picks the axis name.
    /// </summary>
    public void init(bool isitrightpaddle)
    {
        isRight = isitrightpaddle;
        Vector2 screenside = new Vector2(0, 0);
        if (isitrightpaddle == true)
        {
            screenside = new Vector2(GameManger.topRight.x, 0);
            transform.position = new Vector3(screenside.x + -0.8f, screenside.y, 0);
            input = "PaddleRight";
        }
        else
        {
            screenside = new Vector2(GameManger.bottomLeft.x, 0);
            transform.position = new Vector3(screenside.x + 0.8f, screenside.y, 0);
            input = "PaddleLeft";
        }
        transform.name = input;
    }
    void Update()
    {
        float h = Input.GetAxisRaw(input) * Time.deltaTime * speed;
        // Only movement toward an edge is blocked past half the height, so the paddle can still
        // move back.
        if (this.transform.position.y < GameManger.bottomLeft.y + hight / 2 && h < 0)
        {
            h = 0;
        }
        if (this.transform.position.y > GameManger.topRight.y - hight / 2 && h > 0)
        {
            h = 0;
        }
        this.transform.Translate(h * Vector2.up);
    }
}
