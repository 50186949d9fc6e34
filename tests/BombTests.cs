/*
 * Checks two bomb scripts in the stub scene: Boom, set off by pressing Q, and explodScript, set
 * off by contact. Targets are bodies on layer 8 or on another layer, and after running frames the
 * tests read their velocities, what GameObject.Find still finds, and the flags left on the
 * player's parts.
 */
using UnityEngine;
using Xunit;

public class BombTests : SceneTest
{
    const int Layer = 8;

    /// <summary>
    /// The layer defaults to 8, the one bit set in the bombs' LayerToHit masks; passing 0 keeps a
    /// target out of the mask.
    /// </summary>
    static Rigidbody2D MakeTarget(string name, float x, int layer = Layer)
    {
        var body = MakeBody(name, x);
        body.gameObject.layer = layer;
        return body;
    }

    [Fact]
    public void BombOnQPushesWhatIsInReachAndSetsOffItsEffects()
    {
        var body = Make("Body").AddComponent<Rigidbody2D>();
        body.constraints = RigidbodyConstraints2D.FreezeRotation;
        var movement = body.gameObject.AddComponent<ADForceMovement>();
        var animator = Make("RealPlayer").AddComponent<Animator>();
        var blood = Make("Blood", 0, 0, "Blood").AddComponent<ParticleSystem>();
        var boom = Make("Bomb").AddComponent<Boom>();
        boom.fieldofImpact = 3;
        boom.force = 10;
        boom.LayerToHit = 1 << Layer;
        boom.ExplosionEffect = Make("Effect", 100, 100);
        var near = MakeTarget("Near", 2);
        // OtherLayer at x -2 is as close as Near at x 2 but sits on layer 0, and Far at x 4 lies
        // past the field of impact of 3.
        var otherLayer = MakeTarget("OtherLayer", -2, 0);
        var far = MakeTarget("Far", 4);

        Play(1);
        Play(1, KeyCode.Q);
        Assert.False(movement.enabled);
        Assert.Null(GameObject.Find("Bomb"));
        Assert.NotNull(GameObject.Find("Effect(Clone)"));
        Assert.True(blood.isPlaying);
        Assert.Equal(RigidbodyConstraints2D.None, body.constraints);
        Assert.True(animator.GetBool("BoomOrNot"));

        Play(1);
        // The stub step adds force times 0.02 over mass to velocity, so 0.4 means 20 units of
        // force per unit of mass reached Near in one step.
        Assert.Equal(0.4f, near.velocity.x, 3);
        Assert.Equal(0f, otherLayer.velocity.magnitude);
        Assert.Equal(0f, far.velocity.magnitude);

        Play(38);
        Assert.NotNull(GameObject.Find("Effect(Clone)"));
        Play(10);
        Assert.Null(GameObject.Find("Effect(Clone)"));
        Assert.True(blood.isPlaying);
        Play(55);
        Assert.False(blood.isPlaying);
    }

    [Fact]
    public void ContactBombGoesOffOnlyForPlayer()
    {
        var bomb = Make("Bomb");
        bomb.AddComponent<BoxCollider2D>();
        var explosion = bomb.AddComponent<explodScript>();
        explosion.fieldOfImpact = 5;
        explosion.force = 10;
        explosion.LayerToHit = 1 << Layer;
        var near = MakeTarget("Near", 3);

        MakeBody("Rock");
        Play(2);
        Assert.Equal(0f, near.velocity.magnitude);

        MakeBody("Player", 0, 0, "Player");
        Play(2);
        // By the same step, 0.6 means 30 units of force per unit of mass, and it appears only once
        // a body tagged Player is present.
        Assert.Equal(0.6f, near.velocity.x, 3);
    }
}
