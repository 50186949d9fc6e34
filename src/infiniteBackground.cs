/*
 * Scrolls the object left at a constant 5 units per second through its Rigidbody2D. Once its x
 * falls below minus its collider width, it jumps right by two widths.
 */
using UnityEngine;

public class infiniteBackground : MonoBehaviour
{
    private BoxCollider2D boxCollider;

    private Rigidbody2D background;

    private float width;

    private float speed = -5; 
    // Start is called before the first frame update
    void Start()
    {
        boxCollider = GetComponent<BoxCollider2D>();

        background = GetComponent<Rigidbody2D>();
        
        // The collider's local width sets both the wrap threshold and the jump distance.
        width = boxCollider.size.x;

        background.velocity = new Vector2(speed, 0);
    }

    // Update is called once per frame
    void Update()
    {
        if (transform.position.x < -width){
            Reposition();
        }
        
    }

    void Reposition(){
        // With width 20, at x = -20.1 the object moves to 19.9.
        Vector2 offset = new Vector2(width * 2f, 0);
        transform.position = (Vector2)transform.position + offset;


    }
        
}
