using UnityEngine;

public class coinCollision : MonoBehaviour
{
    // Start is called before the first frame update
    public ScoreManager ScoreManagerScript;
    void Start()
    {
        
    }
    /// <summary>
    /// Only Player contact scores; ScoreManagerScript must be set in the Inspector.
    /// </summary>
    void OnCollisionEnter2D(Collision2D other){
        if (other.gameObject.CompareTag("Player"))
        {
            Debug.Log("reward goten");
            ScoreManagerScript.AddPoint();
        }
    }
}
