/*
 * Explodes when Q is pressed. It pushes the bodies in range away, turns off the force-driven
 * movement on Body, shows a short effect, hides the bomb, starts the blood particles, frees the
 * body's constraints and sets the animator's BoomOrNot flag. Two seconds later BloodOff stops the
 * blood and destroys the bomb. Start looks up the Blood, Body and RealPlayer objects once.
 */
using UnityEngine;

public class Boom : MonoBehaviour
{
    public float fieldofImpact; 
    public float force;
    public LayerMask LayerToHit;
    public GameObject ExplosionEffect;
    private GameObject [] bloods;
    private GameObject body;
    private GameObject playerWithAnimation;
    // Start is called before the first frame update
    void Start()
    {
        if (bloods == null){
        // Only objects active at Start are found, and later ones are never added.
        bloods = GameObject.FindGameObjectsWithTag("Blood");
        }

        if (body == null){
        body = GameObject.Find("Body");
        }

        if (playerWithAnimation == null){
            playerWithAnimation = GameObject.Find("RealPlayer");
        }
        
    }

    // Update is called once per frame
    void Update()
    {
        // After explode hides the bomb, Update no longer runs, so Q cannot trigger a second
        // explosion.
        if (Input.GetKeyDown("q"))
        {
            explode();
        }
    }

    void explode(){
        Collider2D[] objects = Physics2D.OverlapCircleAll(transform.position, fieldofImpact, LayerToHit);
        GameObject.Find("Body").GetComponent<ADForceMovement>().enabled = false;
        foreach(Collider2D obj in objects){
            // The offset is not normalized, so the push grows with distance: at 3 units with force
            // 100 the force is 300.
            Vector2 direction = obj.transform.position - transform.position;
            obj.GetComponent<Rigidbody2D>().AddForce(direction * force); 
        }
        
        // The spawned effect is destroyed 0.9 seconds later.
        Destroy(Instantiate(ExplosionEffect, transform.position, Quaternion.identity), 0.9f);
        // Hidden, not destroyed: destroying the bomb would cancel the BloodOff Invoke, which destroys it.
        gameObject.SetActive(false);
        foreach(GameObject blood in bloods){
            blood.GetComponent<ParticleSystem>().Play();
        }
        // Clearing all constraints lets the pushed body move and rotate freely.
        body.GetComponent<Rigidbody2D>().constraints = RigidbodyConstraints2D.None;
        playerWithAnimation.GetComponent<Animator>().SetBool("BoomOrNot", true);
        // Invoke finds BloodOff by its string name, so renaming the method breaks this call
        // without any compile error.
        Invoke("BloodOff", 2f);
        
        

    }

    void OnDrawGizmosSelected(){
        Gizmos.color = Color.red;
        Gizmos.DrawWireSphere(transform.position, fieldofImpact);
    }

    void BloodOff(){
        foreach(GameObject blood in bloods){
            blood.GetComponent<ParticleSystem>().Stop();
        }
        Destroy(gameObject);
    }


}
