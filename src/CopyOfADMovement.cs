/*
 * Moves the object sideways from an on-screen joystick and jumps from space or a UI button. Jumps
 * set vertical velocity directly and are gated by isJumping, which CopyOfCollsionEnter clears on
 * Ground contact.
 */
using UnityEngine;

public class CopyOfADMovement : MonoBehaviour
{
    public float Speed  = 5f;
    public float JumpHeight = 10f;
    public Rigidbody2D head;
    private bool isJumping;
    public Joystick joystick;




    // Start is called before the first frame update
    void Start()
    {
        isJumping = false;
    }

    // Update is called once per frame
    void Update()
    {
        bool isSpacePressed = Input.GetKeyDown("space");

        // Joystick values between -0.2 and 0.2 are treated as a dead zone and do nothing.
        if (joystick.Horizontal  >= .2f)
        {
            transform.Translate(Vector3.right * Speed * Time.deltaTime);
            transform.localScale = new Vector2 (-1, 1);
        }

        if (joystick.Horizontal  <= -.2f)
        {
            transform.Translate(Vector3.left * Speed * Time.deltaTime);
            transform.localScale = new Vector2 (1, 1);
        }

        if(isSpacePressed && isJumping== false)
        {
            Debug.Log("Yes, it jumped");
            // Keeping the current x velocity and replacing only y gives the same jump speed
            // however fast the body was falling.
            head.velocity = new Vector2(head.velocity.x, JumpHeight);
            isJumping = true;
        }

    }

    public void SetJumpAsFalse()
    {
        isJumping = false;
    }

    /// <summary>
    /// This is the button counterpart of the space-key jump and uses the same isJumping gate.
    /// </summary>
    public void OnMyButtonClick()
    {
        if(isJumping == false)
        {
            head.velocity = new Vector2(head.velocity.x, JumpHeight);
            isJumping = true;
        }
    }

    

}
