/*
 * Builds a player, a bullet prefab and a turret in code, steps frames with Play, then checks the
 * alarm colour, the gun's direction and the number of bullet clones. The three tests cover a
 * player in range with a clear line, a wall dropped onto that line, and a player beyond range.
 */
using UnityEngine;
using Xunit;

public class TurretTests : SceneTest
{
    Turret MakeTurret(float playerX)
    {
        var player = Make("Player", playerX, 0, "Player");
        player.AddComponent<BoxCollider2D>();
        var bullet = MakeBody("Bullet", 100, 100, "Bullet");
        bullet.transform.localScale = new Vector3(0.2f, 0.2f, 1);
        bullet.gameObject.AddComponent<bulletScript>();
        var turret = Make("Turret").AddComponent<Turret>();
        // Range 10 puts a player at x = 5 inside range and one at x = 12 outside it.
        turret.Range = 10;
        turret.Target = player.transform;
        turret.AlarmLight = Make("Alarm");
        turret.AlarmLight.AddComponent<SpriteRenderer>();
        turret.Gun = Make("Gun");
        turret.Bullet = bullet.gameObject;
        // Beside the line of sight, so that the bullets don't block it.
        turret.ShootPoint = Make("ShootPoint", 0, 0.3f).transform;
        return turret;
    }

    static Color Alarm(Turret turret) => turret.AlarmLight.GetComponent<SpriteRenderer>().color;

    // The prefab stands in the scene beside the shots.
    static int Shots() => GameObject.FindGameObjectsWithTag("Bullet").Length - 1;

    [Fact]
    public void SeesPlayerInRangeAimsAndFiresEveryHalfSecond()
    {
        var turret = MakeTurret(5);

        Play(2);
        Assert.Equal(Color.red, Alarm(turret));
        // The player lies straight along +x from the turret at the origin, so the gun's up vector
        // should point along x.
        Assert.Equal(1f, turret.Gun.transform.up.x, 3);
        Assert.Equal(1, Shots());
        Play(1);
        var shot = GameObject.Find("Bullet(Clone)").GetComponent<Rigidbody2D>();
        Assert.Equal(5f, shot.velocity.x, 3);

        Play(25);
        Assert.Equal(2, Shots());
        // The first shot is gone once it reaches the player.
        Play(20);
        Assert.Equal(1, Shots());
    }

    [Fact]
    public void ObstacleOnTheLineTurnsAlarmGreenAndStopsFire()
    {
        var turret = MakeTurret(5);
        Play(2);
        // This 1 x 1 box spans x 2 to 3 across y = 0, so it sits between the turret and the
        // player.
        Make("Wall", 2.5f, 0).AddComponent<BoxCollider2D>();
        Play(1);
        Assert.Equal(Color.green, Alarm(turret));
        Play(40);
        Assert.Equal(0, Shots());
    }

    [Fact]
    public void PlayerOutOfRangeIsNotSeen()
    {
        MakeTurret(12);
        Play(30);
        Assert.Equal(0, Shots());
    }
}
