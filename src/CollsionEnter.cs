/*
 * Handles the player's collisions by tag through independent checks. Ground lets ADMovement jump
 * again, Collected shows the health bar and destroys the pickup, enemy takes 10 health through
 * HPUI.GetHurt, and reward adds a point through the static ScoreManager.instance.
 */
using UnityEngine;

public class CollsionEnter : MonoBehaviour
{

    public HPUI HPUIScript;
    public ADMovement ADMovementScript;
    public GameObject healthBarUI;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
     {
         
        
     }

    void OnCollisionEnter2D(Collision2D other){
        if (other.gameObject.CompareTag("Ground")){
            ADMovementScript.SetJumpAsFalse();
        }

        if (other.gameObject.CompareTag("Collected")){
            healthBarUI.SetActive(true);
            Debug.Log("Hello: ");
            Destroy(other.gameObject);
        }

        if (other.gameObject.CompareTag("enemy")){
            HPUIScript.GetHurt();
        }
        if (other.gameObject.CompareTag("reward")){
            // This depends on ScoreManager's Awake having already set instance.
            ScoreManager.instance.AddPoint();
        }

    }




}
