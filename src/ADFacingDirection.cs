/*
 * Mirrors the head and body horizontally from the A and D keys: D sets their x scale to -1, A sets
 * it to 1, and the last scale stays until another key is pressed.
 */
using UnityEngine;

public class ADFacingDirection : MonoBehaviour
{
    public GameObject head;
    public GameObject body;
    private void Update()
    {
        bool facingRight = Input.GetKey(KeyCode.D);
        bool facingLeft = Input.GetKey(KeyCode.A);

        if (facingRight == true)
        {
            head.transform.localScale = new Vector2(-1, 1);
            body.transform.localScale = new Vector2(-1, 1);
        }
        // When both keys are held, this check runs second, so A wins.
        if (facingLeft == true)
        {
            head.transform.localScale = new Vector2(1, 1);
            body.transform.localScale = new Vector2(1, 1);
        }
    }

}
