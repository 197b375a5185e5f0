using UnityEngine;

[System.Serializable]
public class player2AI : MonoBehaviour
{
    public GameObject ball;
    private Vector2 ballPosition;
    private Transform myTransform;
    private float characterNewXPosition;
    /// <summary>
    /// 37 only holds until AI() runs in Start and a bet branch matches.
    /// </summary>
    public float maxMoveSpeed = 37;
    public bool gameOver;
    public float minPosition;
    public float maxRight;
    public float maxLeft;

    public virtual void Awake()
    {
        myTransform = transform;
        ball = GameObject.Find("ball");
        // Needs an active object named exactly "ball". Otherwise Find returns null and this line
        // throws.
        ballPosition = ball.transform.position;
    }

    public virtual void Start()
    {
        AI();
    }

    public virtual void AI()
    {
        // Each test passes a different default. When betAmount is unset, this first test gets 100
        // and matches. Any bet value not listed keeps the previous speed and threshold.
        if (PlayerPrefs.GetInt("betAmount", 100) == 100)
        {
            maxMoveSpeed = Random.Range(3f, 4f);
            // Higher bets roll a faster speed and a lower minPosition. The opponent then starts
            // tracking the ball sooner.
            minPosition = Random.Range(-0.5f, 0.5f);
        }
        else if (PlayerPrefs.GetInt("betAmount", 1000) == 1000)
        {
            maxMoveSpeed = Random.Range(3f, 4.5f);
            minPosition = Random.Range(-0.5f, 0.5f);
        }
        else if (PlayerPrefs.GetInt("betAmount", 10000) == 10000)
        {
            maxMoveSpeed = Random.Range(3.5f, 5.5f);
            minPosition = Random.Range(-1f, 0f);
        }
        else if (PlayerPrefs.GetInt("betAmount", 100000) == 100000)
        {
            maxMoveSpeed = Random.Range(3.5f, 6f);
            minPosition = Random.Range(-1.5f, 0f);
        }
        else if (PlayerPrefs.GetInt("betAmount", 1000000) == 1000000)
        {
            maxMoveSpeed = Random.Range(3.5f, 6.5f);
            minPosition = Random.Range(-1.75f, -0.5f);
        }
        else if (PlayerPrefs.GetInt("betAmount", 10000000) == 10000000)
        {
            maxMoveSpeed = Random.Range(4f, 7.5f);
            minPosition = Random.Range(-2f, 0f);
        }
        // Calls itself again every 0.1–1 s, so speed and threshold are rolled again all match.
        // This also continues after gameOver.
        Invoke("AI", Random.Range(0.1f, 1f));
    }

    public virtual void Update()
    {
        // While gameOver is true the opponent stands still.
        if (!gameOver)
        {
            // check the y velocity so the enemy knows if the ball is going up or down
            float ballVelocityY = ball.GetComponent<Rigidbody2D>().velocity.y;
            // Track the ball as soon as it spawns
            ballPosition = ball.transform.position;
            // if ball's y position is greater than coded point
            // and if ball's y velocity is greater than 0
            if (ballPosition.y > minPosition && ballVelocityY > 0)
            {
                // if ball's x position is greater than the enemy
                // and if enemy position is smaller than maxRight
                // Track the Ball
                if (ballPosition.x > transform.position.x)
                {
                    // maxRight and maxLeft are checked against world x before the step. One step
                    // can pass them by up to maxMoveSpeed * smoothDeltaTime.
                    if (transform.position.x < maxRight)
                    {
                        characterNewXPosition = ballPosition.x;
                        // MoveTowards never passes the ball's x. At speed 4 and 60 fps a step is
                        // about 0.067 units.
                        float newXPos = Mathf.MoveTowards(myTransform.localPosition.x, characterNewXPosition, maxMoveSpeed * Time.smoothDeltaTime);
                        Vector3 myNewPosition = myTransform.localPosition;
                        myNewPosition.x = newXPos;
                        myTransform.localPosition = myNewPosition;
                        return;
                    }
                }
                // if ball's x position is smaller than the enemy
                // and if enemy position is greater than maxLeft
                // Track the Ball
                if (ballPosition.x < transform.position.x)
                {
                    if (transform.position.x > maxLeft)
                    {
                        characterNewXPosition = ballPosition.x;
                        float newXPos = Mathf.MoveTowards(myTransform.localPosition.x, characterNewXPosition, maxMoveSpeed * Time.smoothDeltaTime);
                        Vector3 myNewPosition = myTransform.localPosition;
                        myNewPosition.x = newXPos;
                        myTransform.localPosition = myNewPosition;
                    }
                }
            }
        }
    }
}
