using UnityEngine;

public class ADForceMovement : MonoBehaviour
{
    public Rigidbody2D player;
    public Vector2 movement;
    public float velocityOfPlayer;
    public float speed = 10f;

    // Start is called before the first frame update
    void Start()
    {
        player = GetComponent<Rigidbody2D>();
    }

    // Update is called once per frame
    void Update()
    {
        // Input is read every frame but applied in FixedUpdate, where physics runs.
        movement = new Vector2(Input.GetAxis("Horizontal"), Input.GetAxis("Vertical"));
    }

    void FixedUpdate(){
        moveCharacter(movement);
    }


    void moveCharacter(Vector2 direction){
        // Velocity is set, not added, so releasing input stops the body at once.
        player.velocity = direction * speed;
        // The animation script reads this speed.
        velocityOfPlayer = player.velocity.magnitude;
        
    }

}
