using System.Linq;
using UnityEngine;
using Xunit;

// The scripts keep static state, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test plays from the title scene as the start loads it, driving the game with input.
public class GameTests
{
    /// <summary>
    /// xUnit builds a new instance for every test, so each one starts in scene 0 with the quit flag
    /// cleared and the mouse at the same spot.
    /// </summary>
    public GameTests()
    {
        Scenes.Register();
        Engine.quit = false;
        Input.mousePosition = new Vector3(400, 300, 0);
        Engine.Load(0);
    }

    static void Run(int frames, params string[] held) => Scenes.Run(frames, held);

    /// <summary>
    /// One frame with the button held is the click that leaves the title scene.
    /// </summary>
    static void StartGame() => Run(1, "mouse0");

    static Transform At(string name) => Engine.objects.First(g => g.name == name).transform;

    static int Clones(string name) => Engine.objects.Count(g => g.name == name + "(Clone)");

    /// <summary>
    /// Matches the texture name plus a space, so one name that begins another is not taken for it;
    /// the last word is the alpha. Throws if the texture was not drawn that frame.
    /// </summary>
    static float Alpha(string texture) => float.Parse(GUI.drawn.First(d => d.StartsWith(texture + " ")).Split(' ').Last());

    [Fact]
    public void TitleShowsItsLabelsFliesThePlaneAcrossAndAClickStartsTheGame()
    {
        // Just short of 120, so one frame carries the plane past the edge and it wraps to -120.
        At("plane").position = new Vector3(119.8f, 0, 0);
        Run(1);
        Assert.Equal(new[] { "mouse to control the plane", "mouse button to shoot", "space bar to slow down", "Kill Kong", "Click to Start" }, GUI.drawn);
        Assert.Equal(-120, At("plane").position.x);
        StartGame();
        Run(1);
        Assert.Equal(1, Engine.level);
        Assert.Contains("100", GUI.drawn);
    }

    [Fact]
    public void ThePlaneTurnsTowardTheCursorRampsItsSpeedAndTheCameraFollows()
    {
        StartGame();
        Input.mousePosition = new Vector3(400, 550, 0);
        Run(60);
        Assert.Equal(16, bScript.moveSpeed);
        Assert.True(At("plane").forward.y > 0.5f && At("plane").position.y > 1);
        Assert.Equal((At("plane").position.x, At("plane").position.y, -50f), (At("camera").position.x, At("camera").position.y, At("camera").position.z));
        // Knocks the plane off z = 0 to check it is pulled back within three frames.
        At("plane").position += new Vector3(0, 0, 5);
        Run(3, "space");
        Assert.Equal(6, bScript.moveSpeed);
        Assert.InRange(At("plane").position.z, -3, 3);
    }

    [Fact]
    public void TheCursorFliesToThePointUnderTheMouse()
    {
        StartGame();
        Input.mousePosition = new Vector3(650, 150, 0);
        Run(40, "space");
        Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out var hit, Mathf.Infinity);
        Assert.InRange(Vector3.Distance(At("cursor").position, hit.point), 0, 3);
        Assert.True(At("cursor").position.x > At("plane").position.x + 10);
    }

    [Theory]
    [InlineData(-85, 0, 79, 0)]
    [InlineData(105, 0, -79, 0)]
    [InlineData(0, -85, 0, 79)]
    [InlineData(0, 85, 0, -79)]
    public void TheCursorWrapsPastItsBoundsAndSlowsThePlane(float x, float y, float wrappedX, float wrappedY)
    {
        StartGame();
        Run(20);
        At("cursor").position = new Vector3(x, y, 1);
        Run(1);
        var cursor = At("cursor").position;
        Assert.Equal(6, bScript.moveSpeed);
        if (wrappedX != 0) Assert.Equal(wrappedX, cursor.x);
        if (wrappedY != 0) Assert.Equal(wrappedY, cursor.y);
    }

    [Fact]
    public void HoldingTheButtonFiresBulletsThatLeaveTheFieldOrHitBuildings()
    {
        StartGame();
        Run(18, "mouse0");
        var bullets = Engine.objects.Where(g => g.name == "bullet(Clone)").ToList();
        Assert.Equal(2, bullets.Count);
        var heading = ((Rigidbody)bullets[1].GetComponent(typeof(Rigidbody))).velocity.normalized;
        Assert.InRange(Vector3.Distance(heading, At("plane").forward), 0, 0.05f);
        // A y of 201 lies outside the field, so this bullet must be removed without hitting
        // anything.
        bullets[0].transform.position = new Vector3(0, 201, 1);
        bullets[1].transform.position = At("building").position;
        Run(1);
        Assert.Equal(0, Clones("bullet"));
    }

    [Fact]
    public void BulletsWearTheBossDownAndItsAnimationsFollowThePlane()
    {
        StartGame();
        Run(1);
        Assert.Equal("shkhead", At("boss").animation.clip);
        // Spawned on the boss, the bullet registers its hit on the next frame.
        Object.Instantiate(((bScript)At("plane").GetComponent(typeof(bScript))).bullet, At("boss").position, Quaternion.identity);
        int explosions = Clones("explosion");
        Run(1);
        Assert.Equal((99, "block", 0), (b2Script.bigDuckLife, At("boss").animation.clip, Clones("bullet")));
        Assert.Contains("99", GUI.drawn);
        Assert.True(Clones("explosion") > explosions);
        At("plane").position = At("boss").position + new Vector3(-20, 0, 0);
        Run(1);
        Assert.Equal("hit", At("boss").animation.clip);
    }

    [Theory]
    [InlineData(81, 15)]
    [InlineData(80, 20)]
    [InlineData(60, 25)]
    [InlineData(40, 30)]
    [InlineData(20, 35)]
    [InlineData(0, 15)]
    public void TheBossHealthSetsThePlanesTopSpeed(int health, int mover)
    {
        StartGame();
        Run(1);
        b2Script.bigDuckLife = health;
        Run(1);
        Assert.Equal(mover, bScript.mover);
    }

    [Fact]
    public void KillingTheBossWinsAndTheWinScreenFadesOutThenShowsTheCredits()
    {
        StartGame();
        var bullet = ((bScript)At("plane").GetComponent(typeof(bScript))).bullet;
        // One shot more than the boss's 100 life, and the assert still expects 0, so the count
        // must stop at zero.
        for (int shot = 0; shot < 101; shot++)
        {
            Object.Instantiate(bullet, At("boss").position, Quaternion.identity);
            Run(1, "space");
        }
        Assert.Equal(0, b2Script.bigDuckLife);
        float y = At("boss").position.y;
        Run(90, "space");
        Assert.Equal(1, Engine.level);
        Assert.True(At("boss").position.y < y - 10);
        // A crash after the boss is dead still ends on the win scene, level 2.
        At("plane").position = At("building").position;
        Run(10, "space", "mouse0");
        Assert.Equal(2, Engine.level);
        Run(280);
        // The first drawn entry is skipped; only the labels after it are compared.
        Assert.Equal(new[] { "You...Win.", "Click for credits" }, GUI.drawn.Skip(1));
        Assert.Equal(0, Alpha("fade"));
        Run(40);
        Assert.True(Alpha("fade") > 0.1f);
        Run(1, "mouse0");
        Assert.Equal(4, Engine.level);
        Run(1);
        // Two clicked frames in the credits start a new game with life and lose time reset.
        Run(2, "mouse0");
        Assert.Equal((1, 1, 0), (Engine.level, bScript.bLife, pupScript.loseTime));
    }

    [Theory]
    [InlineData("boss", 1)]
    [InlineData("building", 0)]
    public void CrashingLosesAndTheLoseScreenShowsTheCredits(string into, int lifeLost)
    {
        StartGame();
        Run(170, "space");
        int life = cScript.cLife;
        At("plane").position = At(into).position;
        Run(10);
        Assert.Equal((0, life - lifeLost), (bScript.bLife, cScript.cLife));
        Assert.True(At("plane").position.y < At(into).position.y - 2 && Alpha("fade") > 0);
        Run(85);
        Assert.Equal(1, Engine.level);
        Run(10, "mouse0");
        Assert.Equal((3, 1), (Engine.level, bScript.bLife));
        Run(1);
        Assert.Equal(new[] { "Kill Kong", "Click for credits" }, GUI.drawn);
        Run(2, "mouse0");
        Assert.Equal(4, Engine.level);
    }

    [Fact]
    public void LosingBeforeTheWinLoadsStartsTheNextGameWithoutTheWinCountdown()
    {
        StartGame();
        var bullet = ((bScript)At("plane").GetComponent(typeof(bScript))).bullet;
        for (int shot = 0; shot < 101; shot++)
        {
            // The crash at shot 40 loses before the boss dies, so the lose scene, level 3, must
            // load and the next game must not be cut short by a win countdown.
            if (shot == 40) At("plane").position = At("building").position;
            Object.Instantiate(bullet, At("boss").position, Quaternion.identity);
            Run(1, "space");
        }
        Run(60);
        Assert.Equal(3, Engine.level);
        Run(1, "mouse0");
        Run(1);
        Run(1, "mouse0");
        Run(100);
        Assert.Equal(1, Engine.level);
    }

    [Fact]
    public void TheCreditsShowTheirLabelsAndAClickStartsAFreshFight()
    {
        Engine.Load(4);
        // Zeroed first, so the final assert shows a new fight resets the boss to 100.
        b2Script.bigDuckLife = 0;
        Run(1);
        Assert.Equal("Created for LudumDare 2012", GUI.drawn.First());
        Assert.Equal("Click to Play", GUI.drawn.Last());
        Run(1, "mouse0");
        Run(1);
        Assert.Equal((1, 100), (Engine.level, b2Script.bigDuckLife));
    }

    [Fact]
    public void FairiesFallScoreOnATouchReturnToTheTopAndEveryFourthPointLevelsUp()
    {
        StartGame();
        Input.mousePosition = new Vector3(650, 300, 0);
        Run(20);
        float y = At("pfairy").position.y;
        int trails = Clones("trail");
        Run(1);
        // The fairy falls 0.2 a frame and leaves two trail clones each frame.
        Assert.Equal(y - 0.2f, At("pfairy").position.y, 3);
        Assert.Equal(trails + 2, Clones("trail"));
        for (int point = 1; point <= 4; point++)
        {
            int explosions = Clones("explosion");
            At("pfairy").position = At("plane").position;
            Run(1);
            Assert.Equal(explosions + 1, Clones("explosion"));
            // Each point widens the score bar by 0.8; the fourth point empties it and sets the
            // level bar to 0.15.
            Assert.Equal(point < 4 ? (point * 0.8f, 0) : (0, 0.15f), (At("scorebar").localScale.x, At("levelbar").localScale.x));
            At("pfairy").position = new Vector3(0, -30, 1);
            Run(1);
            Assert.Equal(9.8f, At("pfairy").position.y, 3);
            Assert.InRange(At("pfairy").position.x, -20, 19);
        }
        Assert.Equal(101, cScript.speed);
        Assert.Equal(cScript.cLife * 0.3f, At("lifebar").localScale.x, 3);
        Assert.True(Clones("hitexplosion") > 20);
    }

    [Fact]
    public void TheFlyersMoveWrapAndExplodeOnThePlanesTouch()
    {
        StartGame();
        // Both start just short of the edge at 40, so one frame wraps them to -40. Next frame: one
        // goes -40 to -38 (2 a frame), two goes to -39.86 (0.14 a frame).
        At("one").position = new Vector3(39, 0, 1);
        At("two").position = new Vector3(39.9f, 0, 1);
        Run(1);
        Assert.Equal(-40, At("one").position.x);
        Assert.InRange(At("one").position.y, -16, 15);
        Assert.Equal(-40, At("two").position.x);
        Assert.InRange(At("two").position.y, 9, 89);
        Run(1);
        Assert.Equal(-38, At("one").position.x, 2);
        Assert.Equal(-39.86f, At("two").position.x, 2);
        At("one").position = At("plane").position;
        At("two").position = At("plane").position;
        Run(1);
        Assert.Equal(2, Clones("explosion"));
    }

    [Fact]
    public void PStartsTheExhaustAndSpaceStopsIt()
    {
        StartGame();
        var particles = (ParticleSystem)At("exhaust").GetComponent(typeof(ParticleSystem));
        Run(1, "p");
        Assert.True(particles.isPlaying);
        Run(1, "space");
        Assert.False(particles.isPlaying);
    }

    [Fact]
    public void TheOverlayFadesAndGoesWhileTheCameraFadesIn()
    {
        StartGame();
        Run(1);
        // On the first game frame the overlay is fully opaque and the fade is at 0.99.
        Assert.Equal((1, 0.99f), (Alpha("overlay"), Alpha("fade")));
        Run(50, "space");
        Assert.Equal(0, Alpha("overlay"));
        Run(210, "space");
        Assert.DoesNotContain(Engine.objects, g => g.name == "overlay");
        Assert.Equal(0, Alpha("fade"));
    }

    [Fact]
    public void EscapeQuitsFromEveryScene()
    {
        for (int level = 0; level < 5; level++)
        {
            // The quit flag stays set once raised, so it is cleared before each scene.
            Engine.quit = false;
            Engine.Load(level);
            Run(1, "escape");
            Assert.True(Engine.quit, "scene " + level);
        }
    }
}
