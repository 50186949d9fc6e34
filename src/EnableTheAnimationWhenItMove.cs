using UnityEngine;

public class EnableTheAnimationWhenItMove : MonoBehaviour
{
    private Animator animator;
    public ADForceMovement movementScript;
    // Start is called before the first frame update
    void Start()
    {
        animator = GetComponent<Animator>();
    }

    // Update is called once per frame
    void Update()
    {
         // Feeds the player's speed to the Animator each frame to drive the movement animation.
         animator.SetFloat("velocity", movementScript.velocityOfPlayer);
    }
}
