using UnityEngine;

public class RandomPosition : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // Places the object at a random point within x -7..7, y -4..4.
        transform.position = new Vector3(Random.Range(-7f, 7f), Random.Range(-4f, 4f), 0);
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
