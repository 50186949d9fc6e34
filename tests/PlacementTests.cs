/*
 * Checks scripts that place things or switch scenes: a scrolling background tile, random placement
 * inside an area, and two buttons that load a scene.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class PlacementTests : SceneTest
{
    [Fact]
    public void BackgroundMovesLeftAndJumpsTwoWidthsAhead()
    {
        var tile = Make("Background");
        var body = tile.AddComponent<Rigidbody2D>();
        tile.AddComponent<BoxCollider2D>().size = new Vector2(4, 1);
        tile.AddComponent<infiniteBackground>();

        Play(30);
        Assert.Equal(-5f, body.velocity.x);
        // Thirty frames at -5 units a second and 0.02 seconds a frame move the tile to -3.
        Assert.Equal(-3f, tile.transform.position.x, 3);
        Play(15);
        // Fifteen more frames would reach -4.5; jumping two widths of 4 ahead, that is +8, gives
        // 3.5.
        Assert.Equal(3.5f, tile.transform.position.x, 3);
    }

    [Fact]
    public void RandomPositionStartsInsideTheArea()
    {
        var positions = Enumerable.Range(0, 10).Select(i => Make("Thing", 100, 100).AddComponent<RandomPosition>().transform).ToList();
        Play(1);
        Assert.All(positions, t => Assert.True(t.position.x >= -7 && t.position.x <= 7 && t.position.y >= -4 && t.position.y <= 4));
        Assert.Equal(10, positions.Select(t => t.position.x).Distinct().Count());
    }

    [Fact]
    public void BothSceneButtonsLoadSceneFour()
    {
        var loader = Make("Loader").AddComponent<SimpleSceneLoader>();
        loader.OnMyButtonClick();
        Assert.Equal("SceneFour", SceneManager.GetActiveScene().name);
        // Resets the scene name so that the next assert checks LoadlevelOne by itself.
        SceneManager.LoadScene("Test");
        loader.LoadlevelOne();
        Assert.Equal("SceneFour", SceneManager.GetActiveScene().name);
    }
}
