/*
 * Works like CollsionEnter, but resets the jump on CopyOfADMovement and logs when a reward is hit.
 * Each tag check is independent, so the branches do not exclude one another.
 */
using UnityEngine;

public class CopyOfCollsionEnter : MonoBehaviour
{

    public HPUI HPUIScript;
    public CopyOfADMovement ADMovementScript;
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
            // This lets CopyOfADMovement jump again.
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
            Debug.Log("reward goten");
            ScoreManager.instance.AddPoint();
        }
       

    }



}
