/*
 * Pushes a Rigidbody2D sideways with a force each physics step, taken from the horizontal input
 * axis only. Pressing A or D, or colliding with a Tree-tagged object, sets angular drag to 0.01.
 * Every collision logs the other object's tag.
 */
using UnityEngine;

public class ADTempedForceMovement : MonoBehaviour
{
    public Rigidbody2D player;
    public Vector2 movement;
    public float velocityOfPlayer;
    private bool loseControl;
    public float speed = 10f;

    // Start is called before the first frame update
    void Start()
    {
        player = GetComponent<Rigidbody2D>();
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.A) || Input.GetKeyDown(KeyCode.D))
        {
            player.angularDrag = 0.01f;
        }
        // The vertical component is zeroed, so input can never push the body up or down.
        movement = new Vector2(Input.GetAxis("Horizontal"), 0f);
        
    }

    void OnCollisionEnter2D(Collision2D collision){
        if (collision.gameObject.tag == "Tree"){
            player.angularDrag = 0.01f; 
            
        }
        Debug.Log(collision.gameObject.tag);
    }
    void FixedUpdate(){
        moveCharacter(movement);
    }


    void moveCharacter(Vector2 direction){
        // Force accumulates over steps, so speed builds up while input is held instead of being
        // set directly.
        player.AddForce(direction * speed);
        
    }

}
