/*
 * Moves the object sideways from A and D by translating the transform, mirrors it to face the
 * direction of travel, and jumps on space with a force on a Rigidbody2D. Jumps are gated by
 * isJumping, which CollsionEnter clears when the player touches Ground.
 */
using UnityEngine;

public class ADMovement : MonoBehaviour
{
    public float Speed  = 5f;
    public float JumpHeight = 0.002f;
    private Rigidbody2D head;
    private bool isJumping;





    // Start is called before the first frame update
    void Start()
    {
        // Searches this object first, then its children.
        head = GetComponentInChildren<Rigidbody2D>();
    }

    // Update is called once per frame
    void Update()
    {
        bool facingRight = Input.GetKey(KeyCode.D);
        bool facingLeft = Input.GetKey(KeyCode.A);
        bool isSpacePressed = Input.GetKeyDown("space");

        if (facingRight == true)
        {
            transform.Translate(Vector3.right * Speed * Time.deltaTime);
            transform.localScale = new Vector2 (-1, 1);
        }

        if (facingLeft == true)
        {
            transform.Translate(Vector3.left * Speed * Time.deltaTime);
            transform.localScale = new Vector2 (1, 1);
        }
        // Once set, isJumping stays true until SetJumpAsFalse is called, so only one jump is
        // possible per ground contact.
        if(isSpacePressed == true && isJumping == false)
        {
            head.AddForce(Vector2.up * JumpHeight);
            isJumping = true;
        }

    }

    public void SetJumpAsFalse()
    {
        isJumping = false;
    }
}
