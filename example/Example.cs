// Does the host's part: builds the Game scene from its prefabs and plays its frames.
using UnityEngine;
using UnityEngine.SceneManagement;

public static class Example
{
    public static void Main(string[] args)
    {
        var ball = new GameObject { name = "Ball", localScale = new Vector2(0.3f, 0.3f) };
        var paddle = new GameObject { tag = "Paddle", localScale = new Vector2(0.3f, 2) };
        var manager = new GameObject().AddComponent<GameManger>();
        manager.ball = ball.AddComponent<Ball>();
        manager.ball.speed = 5;
        manager.paddle = paddle.AddComponent<Paddle>();
        ball.AddComponent<AudioSource>();
        ball.AddComponent<Collider2D>();
        paddle.AddComponent<Collider2D>();
        // Loading clears the scene list and clones the manager's GameObject with all its
        // components; the ball and paddle join the list only if something instantiates them.
        SceneManager.scenes["Game"] = () => Object.Instantiate(manager);
        // Each argument names an axis held at 1 for every frame; Input.GetAxisRaw gives 0 for any
        // other.
        foreach (var axis in args)
        {
            Input.axes[axis] = 1;
        }
        SceneManager.LoadScene("Game");
        // 300 frames at the fixed step of 0.02 seconds make six seconds of play.
        for (var frame = 0; frame < 300; frame++)
        {
            PlayerLoop.Frame();
            // Prints positions on six frames: 0, 50, up to 250.
            if (frame % 50 == 0)
            {
                foreach (var collider in Object.FindObjectsOfType<Collider2D>())
                {
                    var t = collider.transform;
                    Debug.Log($"{t.name} {t.position.x:0.0} {t.position.y:0.0}");
                }
            }
        }
    }
}
