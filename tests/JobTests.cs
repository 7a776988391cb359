/*
 * Plays the start's scenes through Game.Command and checks positions, animations and bar values
 * after a counted number of 0.02-second frames. Open resets the scripts' static flags and builds
 * one scene, and Do fails the test on any command that Game.Command refuses. Parallel runs are off
 * because the scene, input and flags are static and shared by every test. Expected bar values use
 * the per-second falls that BarsFallUntilGameOver checks: health 75, hunger 90, oxygen 125.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// One test a job of ../shared/PROJECT.md, played through the start's scenes, then the rules they rest on.
public class JobTests
{
    // The scripts share static flags: each test clears them before it opens a scene of the start's.
    static void Open(int scene)
    {
        pickup.holdingFood = furnace.isused = lungs.ispumped = togglevisible.isHit = Engine.quit = false;
        Game.Register();
        SceneManager.LoadScene(scene);
        // LoadScene only records the index; this Frame builds the scene at its end, with no script
        // started yet.
        Engine.Frame();
    }

    static void Do(params string[] commands)
    {
        foreach (var command in commands) Assert.True(Game.Command(command));
    }

    static Transform Player => GameObject.Find("player").transform;

    [Fact]
    public void Screens()
    {
        Open(0);
        Do("play");
        Assert.Equal(1, Engine.scene);
        Open(2);
        Do("menu");
        Assert.Equal(0, Engine.scene);
        Do("quit");
        Assert.True(Engine.quit);
    }

    [Fact]
    public void MovementWalksTurnsJumpsAndLands()
    {
        Open(1);
        // The first one-frame wait runs every script's Start before any key is held; "right 1" is
        // then 50 frames.
        Do("wait 0.02", "right 1");
        Assert.Equal(4.9, Player.position.x, 0.01);
        Assert.Equal(180, Player.eulerAngles.y);
        Do("left 0.2");
        Assert.Equal(0, Player.eulerAngles.y);
        Do("jump", "wait 0.3");
        Assert.True(Player.position.y > 3);
        Do("wait 3");
        Assert.Equal(0.5, Player.position.y, 0.01);
        Assert.Equal("idle", Game.Find<Animator>().played);
        pickup.holdingFood = true;
        Do("wait 0.02");
        Assert.Equal("hold", Game.Find<Animator>().played);
    }

    [Fact]
    public void NoSecondJumpInTheAir()
    {
        Open(1);
        Do("wait 0.02", "jump", "wait 0.3");
        var body = Player.GetComponent<Rigidbody2D>();
        var rising = body.velocity.y;
        Do("jump");
        Assert.True(body.velocity.y < rising);
    }

    [Fact]
    public void CameraFollowsPlayer()
    {
        Open(1);
        Do("right 0.5", "jump", "wait 0.2");
        var camera = GameObject.Find("camera").transform.position;
        Assert.Equal((Player.position.x, Player.position.y, -10f), (camera.x, camera.y, camera.z));
    }

    [Fact]
    public void OneFoodAtATime()
    {
        Open(1);
        Do("wait 0.1");
        Assert.Equal(1, Game.Food);
        // Destroy takes effect at the end of the next Frame, so the count drops to 0 there, and a
        // new clone appears one frame later.
        Object.Destroy(GameObject.Find("food(Clone)"));
        Engine.Frame();
        Assert.Equal(0, Game.Food);
        Engine.Frame();
        Assert.Equal(1, Game.Food);
    }

    [Fact]
    public void PickUpFood()
    {
        Open(1);
        Do("wait 0.02", "right 0.4", "e");
        Assert.True(pickup.holdingFood);
        Assert.Equal(0, Game.Food);
    }

    [Fact]
    public void FurnaceFeedsHunger()
    {
        Open(1);
        Do("wait 0.02", "right 0.4", "e", "right 0.4");
        Game.Find<hunger>().value = 200;
        Do("e");
        Assert.False(pickup.holdingFood);
        // 898.2 = 200 + 700 - 1.8, the last being one frame of hunger's fall at 90 per second.
        Assert.Equal(898.2, Game.Find<hunger>().value, 0.01);
    }

    [Fact]
    public void LungsPumpOxygen()
    {
        Open(1);
        Do("wait 0.02", "left 0.4");
        Game.Find<oxygen>().value = 500;
        Do("e");
        Assert.Equal(597.5, Game.Find<oxygen>().value, 0.01);
    }

    [Fact]
    public void PunchingBagShowsForOneSecondAndHeals()
    {
        Open(1);
        Do("wait 0.02", "left 0.8");
        Game.Find<healthbar>().value = 300;
        Do("e", "wait 0.96");
        Assert.True(Game.Find<Renderer>().enabled);
        // 0.96 s is 48 frames after the press frame, and 698.5 is 300 + 400 - 1.5. The wait of
        // 0.06 then takes the bag past one second, hidden again.
        Assert.Equal(698.5 - 75 * 0.96, Game.Find<healthbar>().value, 0.01);
        Do("wait 0.06");
        Assert.False(Game.Find<Renderer>().enabled);
    }

    [Fact]
    public void BarsFallUntilGameOver()
    {
        Open(1);
        Do("wait 1");
        Assert.Equal(925, Game.Find<healthbar>().value, 0.1);
        Assert.Equal(910, Game.Find<hunger>().value, 0.1);
        Assert.Equal(875, Game.Find<oxygen>().value, 0.1);
        Do("wait 7.1");
        // 8.1 s in all: oxygen at 125 per second reaches 0 at 8 s, while health and hunger are
        // still well above it.
        Assert.Equal(2, Engine.scene);
    }

    [Fact]
    public void EachBarAtZeroOpensGameOver()
    {
        Open(1);
        Game.Find<healthbar>().value = 1;
        // A value of 1 is less than one frame's fall (1.5 for health, 1.8 for hunger), so the bar
        // is at 0 within the two frames of "wait 0.04".
        Do("wait 0.04");
        Assert.Equal(2, Engine.scene);
        Open(1);
        Game.Find<hunger>().value = 1;
        Do("wait 0.04");
        Assert.Equal(2, Engine.scene);
    }

    [Fact]
    public void BarsStopAt1000AndCountEachPressOnce()
    {
        Open(1);
        pickup.holdingFood = true;
        Do("right 0.8");
        Game.Find<hunger>().value = 950;
        Do("e");
        Assert.Equal(1000, Game.Find<hunger>().value);
        Do("left 1.2");
        Game.Find<oxygen>().value = 950;
        Do("e");
        Assert.Equal(1000, Game.Find<oxygen>().value);
        Do("left 0.4");
        Game.Find<healthbar>().value = 950;
        Do("e", "wait 0.1");
        Assert.Equal(1000 - 75 * 0.1, Game.Find<healthbar>().value, 0.01);
        // Each press frame ends at the 1000 cap, so hunger then falls over the 87 frames after its
        // press (60 + 1 + 20 + 1 + 5, or 1.74 s), and oxygen falls over the last 26 of them (0.52
        // s).
        Assert.Equal(1000 - 90 * 1.74, Game.Find<hunger>().value, 0.1);
        Assert.Equal(1000 - 125 * 0.52, Game.Find<oxygen>().value, 0.1);
    }

    [Fact]
    public void EDoesNothingWithTheWrongHands()
    {
        Open(1);
        Do("right 0.8");
        Game.Find<hunger>().value = 500;
        Do("e");
        // With no food in hand the press feeds nothing: 498.2 is only one frame's fall of 1.8.
        Assert.Equal(498.2, Game.Find<hunger>().value, 0.01);
        pickup.holdingFood = true;
        Do("left 1.2");
        Game.Find<oxygen>().value = 500;
        Do("e");
        Assert.Equal(497.5, Game.Find<oxygen>().value, 0.01);
        Do("left 0.4");
        Game.Find<healthbar>().value = 500;
        Do("e");
        // With food held, neither the lungs nor the bag respond: 497.5 and 498.5 are one frame's
        // fall each, and the bag stays hidden.
        Assert.Equal(498.5, Game.Find<healthbar>().value, 0.01);
        Assert.False(Game.Find<Renderer>().enabled);
    }
}
