/*
 * Checks the health bar, the score texts and the player's two contact scripts, CollsionEnter and
 * its joystick copy. The constructor builds the same health and score objects as the example
 * program. AssertContacts runs one shared sequence of touches for both contact scripts, and each
 * test then reads health, the slider, the texts or the active scene name.
 */
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class ContactTests : SceneTest
{
    readonly GameObject healthBar;
    readonly HPUI health;
    readonly ScoreManager score;

    public ContactTests()
    {
        healthBar = Make("HealthBar");
        // Hidden at first: the tests expect it to show only after an item is collected or health
        // first drops.
        healthBar.SetActive(false);
        health = Make("Health").AddComponent<HPUI>();
        health.maxHealth = 100;
        health.healthBarUI = healthBar;
        health.slider = healthBar.AddComponent<Slider>();
        score = Make("Score").AddComponent<ScoreManager>();
        score.scoreText = Make("ScoreText").AddComponent<TMP_Text>();
        score.highscoreText = Make("HighscoreText").AddComponent<TMP_Text>();
    }

    // The player at the origin touches an untagged object, then a Collected item, then an enemy and a reward.
    void AssertContacts()
    {
        Make("Rock").AddComponent<BoxCollider2D>();
        Play(1);
        Assert.NotNull(GameObject.Find("Rock"));
        Assert.False(healthBar.activeSelf);
        Assert.Equal("0 POINTS", score.scoreText.text);

        Make("Item", 0, 0, "Collected").AddComponent<BoxCollider2D>();
        Play(1);
        Assert.Null(GameObject.Find("Item"));
        Assert.True(healthBar.activeSelf);
        // Collecting removes the item and reveals the bar, while health stays at its maximum of
        // 100.
        Assert.Equal(100f, health.health);

        Make("Enemy", 0, 0, "enemy").AddComponent<BoxCollider2D>();
        Make("Reward", 0, 0, "reward").AddComponent<BoxCollider2D>();
        Play(1);
        // In one frame the enemy costs 10 of the 100 health and the reward adds one point.
        Assert.Equal(90f, health.health);
        Assert.Equal("1 POINTS", score.scoreText.text);
    }

    [Fact]
    public void PlayerContactsCollectHurtAndScore()
    {
        var contacts = MakeBody("Player").gameObject.AddComponent<CollsionEnter>();
        (contacts.HPUIScript, contacts.healthBarUI) = (health, healthBar);
        AssertContacts();
    }

    [Fact]
    public void JoystickPlayerContactsCollectHurtAndScore()
    {
        var contacts = MakeBody("Player").gameObject.AddComponent<CopyOfCollsionEnter>();
        (contacts.HPUIScript, contacts.healthBarUI) = (health, healthBar);
        AssertContacts();
    }

    [Fact]
    public void HealthBarShowsHealthAfterFirstDamageAndDeathLoadsYouDied()
    {
        Play(1);
        Assert.Equal(1f, health.slider.value);
        Assert.False(healthBar.activeSelf);

        health.GetHurt();
        Play(1);
        // The slider value is health over maximum: one hurt leaves 90 of 100, which gives 0.9.
        Assert.Equal(0.9f, health.slider.value, 3);
        Assert.True(healthBar.activeSelf);
        Assert.Equal("Test", SceneManager.GetActiveScene().name);

        // Nine more hurts at 10 each make ten in all and bring 100 down to 0, after which the test
        // expects the scene YouDied.
        for (int i = 0; i < 9; i++)
        {
            health.GetHurt();
        }
        Play(1);
        Assert.Equal("YouDied", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void ScoreStartsAtZeroAndCoinScoresOnlyForPlayer()
    {
        var coin = Make("Coin");
        coin.AddComponent<BoxCollider2D>();
        coin.AddComponent<coinCollision>().ScoreManagerScript = score;
        // Rock has no Player tag, so its touch must leave the score at 0.
        MakeBody("Rock");
        Play(1);
        Assert.Equal("0 POINTS", score.scoreText.text);
        Assert.Equal("HIGHSCORE: 0", score.highscoreText.text);

        MakeBody("Player", 0, 0, "Player");
        Play(1);
        Assert.Equal("1 POINTS", score.scoreText.text);
    }
}
