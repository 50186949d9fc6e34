// The engine's part: builds one scene in code, wired as a scene file would, then plays a frame for each
// line of standard input, holding the keys that the line names ("d a", "space"; an empty line holds none).
using System;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

// Every placed object gets a 1 by 1 BoxCollider2D, so the stub physics can report contacts between
// it and the player.
GameObject Place(string name, string tag, float x, float y)
{
    var gameObject = new GameObject(name) { tag = tag };
    gameObject.transform.position = new Vector3(x, y, 0);
    gameObject.AddComponent<BoxCollider2D>();
    return gameObject;
}

// Widened to 30 by 1, the ground spans y -0.5 to 0.5. The player's box at y 1 spans 0.5 to 1.5,
// and the stub counts touching edges as an overlap, so the two meet in the first frame.
Place("Ground", "Ground", 10, 0).GetComponent<BoxCollider2D>().size = new Vector2(30, 1);
Place("Enemy", "enemy", 3, 1);
Place("Reward", "reward", 6, 1);

var healthBar = new GameObject("HealthBar");
// Starts hidden; the contact tests expect it to appear after the first damage or a collected item.
healthBar.SetActive(false);
var health = new GameObject("Health").AddComponent<HPUI>();
health.maxHealth = 100;
health.healthBarUI = healthBar;
health.slider = healthBar.AddComponent<Slider>();

var score = new GameObject("Score").AddComponent<ScoreManager>();
score.scoreText = new GameObject("ScoreText").AddComponent<TMP_Text>();
score.highscoreText = new GameObject("HighscoreText").AddComponent<TMP_Text>();

var player = Place("Player", "Player", 0, 1);
player.AddComponent<Rigidbody2D>();
var movement = player.AddComponent<ADMovement>();
movement.JumpHeight = 250;
var contacts = player.AddComponent<CollsionEnter>();
(contacts.HPUIScript, contacts.ADMovementScript, contacts.healthBarUI) = (health, movement, healthBar);
var facing = player.AddComponent<ADFacingDirection>();
facing.head = new GameObject("Head");
facing.body = new GameObject("Body");
facing.head.transform.parent = facing.body.transform.parent = player.transform;

string line;
while ((line = Console.ReadLine()) != null)
{
    // Key names are matched ignoring case; a name that is not a KeyCode makes Enum.Parse throw,
    // which ends the run.
    Engine.Frame(Array.ConvertAll(line.Split(' ', StringSplitOptions.RemoveEmptyEntries), key => Enum.Parse<KeyCode>(key, true)));
}

// A negative x scale reads as right, since holding D gives -1 in the movement tests.
string Facing(GameObject gameObject) => gameObject.transform.localScale.x < 0 ? "right" : "left";
Console.WriteLine($"player at {player.transform.position}, facing {Facing(player)} (head {Facing(facing.head)}, body {Facing(facing.body)})");
Console.WriteLine($"health {health.health} of {health.maxHealth}; {score.scoreText.text}; {score.highscoreText.text}");
Console.WriteLine($"scene: {SceneManager.GetActiveScene().name}");
