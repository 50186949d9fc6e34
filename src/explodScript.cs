/*
 * When something tagged Player touches it, it pushes every LayerToHit body within fieldOfImpact
 * away from its center. It is not destroyed, so it fires again on every later Player collision.
 */
using UnityEngine;

public class explodScript : MonoBehaviour
{
    public float fieldOfImpact;
     public float force; 
    public LayerMask LayerToHit;
    
    void OnCollisionEnter2D(Collision2D Col){
        if (Col.gameObject.tag == "Player"){
            explode();
        }
    }

    void explode(){
        Collider2D[] colliders = Physics2D.OverlapCircleAll(transform.position, fieldOfImpact, LayerToHit);
        // Each collider found must carry a Rigidbody2D for the push to apply.
        foreach(Collider2D nearObject in colliders){
            Rigidbody2D rb = nearObject.GetComponent<Rigidbody2D>();
            // The offset is unnormalized, so the push grows with distance: 2 units at force 50
            // gives 100.
            Vector2 direction = nearObject.transform.position - transform.position;
            rb.AddForce(direction * force);
            Debug.Log("bomb is exploded");
        } 
    }

    void OnDrawGizmosSelected(){
        Gizmos.color = Color.red;
        Gizmos.DrawWireSphere(transform.position, fieldOfImpact);
    }
}
