/*
 * Drives the player body: Update latches key presses and times the jump, FixedUpdate turns them
 * into velocity once per physics step, and trigger callbacks use that step's E press to pick up
 * wood and place it on a bridge spot. Touching tagged triggers loads the GameOver or Victory
 * scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Player : MonoBehaviour
{
    private Rigidbody2D Corpo;
    public float jumpForce = 10f; 
    public float speed = 15f;
    /// <summary>
    /// FixedUpdate multiplies the horizontal axis by this; being static, it is shared by every
    /// Player.
    /// </summary>
    public static float vel = 5.5f;
    public static float move;

    public bool EstaMadeira = false;
    public GameObject Madeira;
    public GameObject Caixote;
    public GameObject Ponte;
    public GameObject Ponte2;

    public float jumpTimeCounter;
    public float jumpTime;
    public bool isJumping;
    /// <summary>
    /// Key-downs are latched in Update because several frames, or none, can pass between physics
    /// steps; eThisStep keeps one E press for exactly one step.
    /// </summary>
    private bool jumpPressed, ePressed, eThisStep;


    void Start()
    {
        Corpo = this.GetComponent<Rigidbody2D>();
        Ponte.SetActive(false);
        Ponte2.SetActive(false);
    }


    void Update()
    {
        jumpPressed |= Input.GetKeyDown(KeyCode.Space);
        ePressed |= Input.GetKeyDown(KeyCode.E);
        if (isJumping)
        {
            jumpTimeCounter -= Time.deltaTime;
        }

        // Because the counter starts at 0, this also clears isJumping at start; once the counter
        // runs out, another jump is allowed without any ground check.
        if (jumpTimeCounter <= 0)
        {
            isJumping = false;
        }
    }

    public void OnTriggerEnter2D(Collider2D collision)
    {

        if (collision.gameObject.CompareTag("Morte"))
        {
            Application.LoadLevel("GameOver");
        }

    }


    public void OnTriggerStay2D(Collider2D collision)
    {
        if (collision.gameObject.CompareTag("Madeira"))
        {
            if (eThisStep)
            {
                EstaMadeira = true;
                Madeira.SetActive(true);
                Destroy(collision.gameObject);

            }
        }
        if (collision.gameObject.CompareTag("Vitoria"))
        {
            Application.LoadLevel("Victory");
        }


        if (collision.gameObject.CompareTag("Ponte"))
        {
            // Placing a bridge needs a carried plank; without one the E press does nothing here.
            if (eThisStep && EstaMadeira == true)
            {
                Madeira.SetActive(false);
                Ponte.SetActive(true);
                print("aquii");
                EstaMadeira = false;
            }
        }
        if (collision.gameObject.CompareTag("Ponte2"))
        {
            if (eThisStep && EstaMadeira == true)
            {
                Madeira.SetActive(false);
                Ponte2.SetActive(true);
                print("aquii");
                EstaMadeira = false;
            }
        }

    } 

    private void FixedUpdate()
    {
        move = Input.GetAxis("Horizontal");
        // Trigger callbacks run after FixedUpdate in the same step, so they see this press before
        // it is cleared.
        eThisStep = ePressed;
        ePressed = false;

        if (jumpPressed && (!isJumping))
        {
        
            // Sets the whole velocity, but the horizontal part is overwritten below, so only the
            // upward push remains.
            Corpo.velocity = Vector2.up * jumpForce;
            isJumping = true;
            jumpTimeCounter = jumpTime;

        }
        jumpPressed = false;

        // With the axis at 1 and vel at 5.5, the body moves 5.5 units per second sideways; y is
        // kept, so gravity and jumps carry on.
        Corpo.velocity = new Vector2(move * vel, Corpo.velocity.y);

    }

}
