/*
 * Tracks health against maxHealth and mirrors the ratio onto a slider every frame. The health bar
 * is shown once health drops below max, and the YouDied scene loads at zero or below.
 */
using UnityEngine.UI;
using UnityEngine;
using UnityEngine.SceneManagement;

public class HPUI : MonoBehaviour
{
    // Start is called before the first frame update
    public float health;
    public float maxHealth;
    public GameObject healthBarUI;

    public Slider slider;
    void Start()
    {
        health = maxHealth;
        slider.value = CalculateHealth();
        
    }

    // Update is called once per frame
    void Update()
    {
        slider.value = CalculateHealth();

        // Once shown here, the bar is never hidden again.
        if (health < maxHealth){
            healthBarUI.SetActive(true);
        }

        if (health <= 0){
            SceneManager.LoadScene("YouDied");
        }
    }


    public void GetHurt(){
        // With maxHealth 100, one hit leaves the slider at 0.9, and ten hits reach 0 and trigger
        // the scene load.
        health -= 10;
    }

    float CalculateHealth(){
        return health/maxHealth;
    }
}
