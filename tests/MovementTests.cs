/*
 * Checks the movement scripts against the stub's input, frame order and physics. The cases cover
 * keyboard walking and facing, jumps that need a ground contact, top-down velocity fed to an
 * animator, rolling force, and a joystick with a dead zone. The expected numbers follow from the
 * stub's 0.02-second frame and its step from force to velocity.
 */
using UnityEngine;
using Xunit;

public class MovementTests : SceneTest
{
    static void AssertScaleX(float x, params GameObject[] objects) => Assert.All(objects, g => Assert.Equal(x, g.transform.localScale.x));

    [Fact]
    public void KeyboardWalkMovesAndMirrorsPlayerHeadAndBody()
    {
        var player = Make("Player");
        player.AddComponent<ADMovement>();
        var facing = player.AddComponent<ADFacingDirection>();
        facing.head = Make("Head");
        facing.body = Make("Body");

        // Ten frames with D move x by 1, which is 0.1 a frame or 5 units a second; moving right
        // sets scale x to -1 on the player, the head and the body.
        Play(10, KeyCode.D);
        Assert.Equal(1f, player.transform.position.x, 3);
        AssertScaleX(-1, player, facing.head, facing.body);

        // With D and A both held, the stub's Horizontal axis is 1 - 1 = 0, so x stays at 1 while
        // the test expects the facing to return to 1.
        Play(1, KeyCode.D, KeyCode.A);
        Assert.Equal(1f, player.transform.position.x, 3);
        AssertScaleX(1, player, facing.head, facing.body);
    }

    [Fact]
    public void JumpsOnceUntilTouchingGround()
    {
        var body = MakeBody("Player", 0, 5);
        var movement = body.gameObject.AddComponent<ADMovement>();
        movement.JumpHeight = 100;
        body.gameObject.AddComponent<CollsionEnter>().ADMovementScript = movement;

        // Engine.Frame runs the physics step before Update, so a force added in Update changes
        // velocity only in the next frame, which the empty Play(1) supplies: 100 × 0.02 gives 2.
        Play(1, KeyCode.Space);
        Play(1);
        Assert.Equal(2f, body.velocity.y, 3);
        Play(1, KeyCode.Space);
        Play(1);
        Assert.Equal(2f, body.velocity.y, 3);

        // The ground is placed at the body's current height so that their boxes overlap, and the
        // next step reports a new contact; that contact lets the third jump add another 2.
        Make("Ground", 0, body.transform.position.y, "Ground").AddComponent<BoxCollider2D>();
        Play(1);
        Play(1, KeyCode.Space);
        Play(1);
        Assert.Equal(4f, body.velocity.y, 3);
    }

    [Fact]
    public void TopDownVelocityFollowsAxesAndFeedsTheAnimator()
    {
        var body = Make("Player").AddComponent<Rigidbody2D>();
        var movement = body.gameObject.AddComponent<ADForceMovement>();
        var animator = body.gameObject.AddComponent<Animator>();
        body.gameObject.AddComponent<EnableTheAnimationWhenItMove>().movementScript = movement;

        Play(2, KeyCode.D, KeyCode.W);
        Assert.Equal(10f, body.velocity.x, 3);
        Assert.Equal(10f, body.velocity.y, 3);
        // 14.142 is the length of (10, 10), the square root of 200.
        Assert.Equal(14.142f, animator.GetFloat("velocity"), 3);
        Play(2);
        Assert.Equal(0f, animator.GetFloat("velocity"));
    }

    [Fact]
    public void RollingForceBuildsUpAndKeysOrTreesLowerAngularDrag()
    {
        var body = MakeBody("Ball");
        body.gameObject.AddComponent<ADTempedForceMovement>();

        Play(3, KeyCode.D);
        Assert.Equal(0.01f, body.angularDrag);
        Assert.Equal(0.4f, body.velocity.x, 3);

        body.angularDrag = 0.05f;
        Make("Tree", body.transform.position.x, 0, "Tree").AddComponent<BoxCollider2D>();
        Play(1);
        Assert.Equal(0.01f, body.angularDrag);
    }

    [Fact]
    public void JoystickWalksMirrorsSpinsAndJumpsOutsideItsDeadZone()
    {
        var joystick = Make("Joystick").AddComponent<Joystick>();
        var body = MakeBody("Player");
        var movement = body.gameObject.AddComponent<CopyOfADMovement>();
        movement.head = body;
        movement.joystick = joystick;
        body.gameObject.AddComponent<CopyOfCollsionEnter>().ADMovementScript = movement;
        var spinner = Make("Spinner").AddComponent<Rotating>();
        spinner.joystick = joystick;
        spinner.rotationSpeed = 90;

        joystick.Horizontal = -0.19f;
        Play(1);
        Assert.Equal(0f, body.transform.position.x);
        AssertScaleX(1, body.gameObject);
        Assert.Equal(1f, spinner.transform.up.y, 3);

        joystick.Horizontal = 0.5f;
        Play(1);
        Assert.Equal(0.1f, body.transform.position.x, 3);
        AssertScaleX(-1, body.gameObject);
        // The stub's up is (-sin, cos) of its angle, so an up.x of -1 means the spinner turned 90
        // degrees about z in that frame.
        Assert.Equal(-1f, spinner.transform.up.x, 3);

        joystick.Horizontal = -0.5f;
        Play(1, KeyCode.Space);
        AssertScaleX(1, body.gameObject);
        Assert.Equal(10f, body.velocity.y);

        body.velocity = default;
        Play(1);
        Play(1, KeyCode.Space);
        movement.OnMyButtonClick();
        // No ground has been touched since the earlier jump, so the button gives no lift; once
        // ground is placed, it sets 10.
        Assert.Equal(0f, body.velocity.y);
        Make("Ground", 0, 0, "Ground").AddComponent<BoxCollider2D>();
        Play(1);
        movement.OnMyButtonClick();
        Assert.Equal(10f, body.velocity.y);
    }
}
