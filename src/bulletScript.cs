using UnityEngine;

public class bulletScript : MonoBehaviour
{
    // Update is called once per frame
    void Update()
    {
        
    }
    /// <summary>
    /// The bullet disappears on its first contact with any collider.
    /// </summary>
    void OnCollisionEnter2D(Collision2D Col){
        Destroy(gameObject);
    }
}
