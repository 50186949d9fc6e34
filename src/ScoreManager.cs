/*
 * Holds the score and shows it on text fields. Awake publishes the instance statically so that
 * collision scripts can call AddPoint without a reference.
 */
using TMPro;
using UnityEngine;

public class ScoreManager : MonoBehaviour
{
    // Start is called before the first frame update
    public static ScoreManager instance;
    public TMP_Text scoreText;
    public TMP_Text highscoreText;

    int score = 0;
    int highscore = 0;

    void Awake()
    {
        // Awake runs before any Start, so instance is set before other scripts' Start code can use
        // it.
        instance = this;
    }
    
    void Start()
    {
        scoreText.text = score.ToString() + " POINTS";
        highscoreText.text = "HIGHSCORE: " + highscore.ToString();
    }

    public void AddPoint()
    {
        score++;
        // A score of 3, for example, displays as "3 POINTS".
        scoreText.text =score.ToString() + " POINTS";

    }
}
