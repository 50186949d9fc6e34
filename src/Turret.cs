/*
 * Watches Target with a raycast each frame. A first hit tagged Player sets Detected and turns the
 * alarm red, and any other first hit clears Detected and turns it green. If the ray hits nothing,
 * Detected keeps its last value. While detected, the gun aims at the target and fires on a timer.
 */
using UnityEngine;

public class Turret : MonoBehaviour
{
    public float Range;
    public Transform Target;
    private bool Detected;

    
    private Vector2 Direction;
    public GameObject AlarmLight;
    public GameObject Gun;
    public GameObject Bullet;
    private float FireRate;
    private float nextTimeToFire;
    public Transform ShootPoint;
   

    void Start()
    {
        FireRate = 2f;
    }

    void Update()
    {
        Vector2 targetPosition = Target.position;
        
        // The vector is not normalized, so its length is the distance to the target.
        Direction = targetPosition - (Vector2)transform.position;

        RaycastHit2D info = Physics2D.Raycast(transform.position, Direction, Range);

        // RaycastHit2D converts to true only when a collider was hit.
        if (info == true){
            if(info.collider.gameObject.tag == "Player"){
                // The Detected flag makes the color change and log happen once per change, not
                // every frame.
                if(Detected == false){
                    Detected = true;
                    AlarmLight.GetComponent<SpriteRenderer>().color = Color.red;
                    Debug.Log("detected");
                }
            }else{
                  if(Detected){
                      Detected=false;
                      AlarmLight.GetComponent<SpriteRenderer>().color = Color.green;
                  }
            }
        }
        if (Detected){
            Gun.transform.up = Direction;

            if(Time.time > nextTimeToFire){
                // With FireRate 2, 1 / 2 gives 0.5, so at most two shots fire per second.
                nextTimeToFire = Time.time + 1 / FireRate;
                shoot();
            }
        }
    }
         void OnDrawGizmosSelected(){
             Gizmos.DrawWireSphere(transform.position, Range);
         }

         void shoot(){
             GameObject bulletInstance = Instantiate(Bullet, ShootPoint.position, Quaternion.identity);
             Rigidbody2D rb = bulletInstance.GetComponent<Rigidbody2D>();
             // Because Direction is unnormalized, a target 4 units away gets a force of 200, so
             // farther targets get harder shots.
             rb.AddForce(Direction * 50);
         }
        

}
