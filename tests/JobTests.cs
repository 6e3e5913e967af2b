/*
 * Drives the game's scripts through scripted frames and checks each job by its outcome: running,
 * jumping, shooting, damage, enemies, platforms, score, result screens and hidden key commands.
 * Every test gets a fresh Main scene from the constructor, then pushes keys with Input.SetKey and
 * advances time with Application.Step. Time advances 0.02 s a step, so 75 steps are 1.5 s and 30
 * are 0.6 s. Scenes.Touch sends a physics message to a component, and Scenes.Solid makes a tagged
 * collider to send with it. Tests assert on velocities, tags, HP, texts, played clips and the
 * active scene.
 */
using System.Linq;
using System.Threading;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;
using Object = UnityEngine.Object;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// One test for each job of the scripts, then the rules the jobs rest on; each starts from a fresh
/// Main scene as example/ fills it, with empty PlayerPrefs, one frame in.
/// </summary>
public class JobTests
{
    /// <summary>
    /// The Player found in the freshly loaded scene; a scene reload replaces it, which
    /// QAndNineReloadTheSceneAndEscapeQuits checks.
    /// </summary>
    readonly Player player;

    /// <summary>
    /// Tests share static state (scene, input, PlayerPrefs, Score), which is why the assembly turns
    /// off parallel runs and each test resets that state here.
    /// </summary>
    public JobTests()
    {
        // Clearing PlayerPrefs makes the saved high score start absent, so result tests read their
        // own run's value.
        PlayerPrefs.DeleteAll();
        Scenes.Load("Main");
        // One step is taken before any test code, and frame counts in the tests include it: the
        // enemy fire time of 201 frames is 1 here plus 200.
        Application.Step();
        player = Object.FindObjectOfType<Player>();
    }

    static void Frames(int count)
    {
        for (int i = 0; i < count; i++)
        {
            Application.Step();
        }
    }

    /// <summary>
    /// Holds the key for exactly one step, then releases it, so the press registers in one frame
    /// only.
    /// </summary>
    static void Press(KeyCode key)
    {
        Input.SetKey(key, true);
        Application.Step();
        Input.SetKey(key, false);
    }

    static T Find<T>() where T : Object
    {
        return Object.FindObjectOfType<T>();
    }

    static Vector2 Velocity(Component component)
    {
        return component.GetComponent<Rigidbody2D>().velocity;
    }

    /// <summary>
    /// Returns the most recent clip the component's AudioSource played, or null if none was played.
    /// </summary>
    static AudioClip LastPlayed(Component component)
    {
        return component.GetComponent<AudioSource>().played.LastOrDefault();
    }

    /// <summary>
    /// Simulates the player colliding with a solid of the given tag, as enemies and shots do.
    /// </summary>
    void Hit(string tag)
    {
        Scenes.Touch(player, "OnCollisionEnter2D", Scenes.Solid(tag));
    }

    /// <summary>
    /// A left click with the mouse at the screen's centre; returns the shot, started one frame on.
    /// </summary>
    GameObject Shoot()
    {
        // The screen's centre, which maps to the world's origin under the scene camera.
        Input.mousePosition = new Vector3(960, 540, 0);
        Press(KeyCode.Mouse0);
        // The shot is taken from the press frame, before the next step gives it its velocity.
        GameObject shot = GameObject.FindWithTag("Bullet");
        Application.Step();
        return shot;
    }

    string Text<T>() where T : Component
    {
        return Find<T>().GetComponent<TextMeshProUGUI>().text;
    }

    [Fact]
    public void RunSetsSpeedFacingAndRunByArrowOrLetter()
    {
        // Each pair is a key and the sign of the expected speed and facing: right keys give +5 and
        // scale 1, left keys give -5 and scale -1.
        foreach ((KeyCode key, int sign) in new[] { (KeyCode.RightArrow, 1), (KeyCode.D, 1), (KeyCode.LeftArrow, -1), (KeyCode.A, -1) })
        {
            Input.SetKey(key, true);
            Application.Step();
            Assert.Equal(5 * sign, Velocity(player).x);
            Assert.Equal(sign, player.transform.localScale.x);
            Assert.True(player.GetComponent<Animator>().GetBool("run"));
            // Releasing the key before the next pair means each key is checked alone.
            Input.SetKey(key, false);
        }
        // With no key held one step later, horizontal speed returns to 0 and the run flag clears.
        Application.Step();
        Assert.Equal(0, Velocity(player).x);
        Assert.False(player.GetComponent<Animator>().GetBool("run"));
    }

    [Fact]
    public void JumpPushesUpFromGroundAndJumpUpShowsOffGround()
    {
        Collider2D ground = Scenes.Solid("Ground");
        Scenes.Touch(player.ground, "OnTriggerEnter2D", ground);
        Press(KeyCode.Space);
        // The jump gives 220 × 0.02 = 4.4 upward; JumpUp stays false while the ground probe
        // touches ground.
        Assert.Equal(220 * 0.02f, Velocity(player).y, 4);
        Assert.False(player.GetComponent<Animator>().GetBool("JumpUp"));
        // Leaving the ground trigger, not the jump itself, turns JumpUp on at the next step.
        Scenes.Touch(player.ground, "OnTriggerExit2D", ground);
        Application.Step();
        Assert.True(player.GetComponent<Animator>().GetBool("JumpUp"));
    }

    [Fact]
    public void NoNewJumpForSixTenthsOfASecondAndTheRightButtonJumpsToo()
    {
        // A MoveStage counts as ground for the jump, like Ground.
        Scenes.Touch(player.ground, "OnTriggerEnter2D", Scenes.Solid("MoveStage"));
        Press(KeyCode.Mouse1);
        // The first jump is at step 1; the Space press lands at step 25, 24 steps = 0.48 s later,
        // under 0.6 s, so velocity stays 4.4.
        Frames(23);
        Press(KeyCode.Space);
        Assert.Equal(220 * 0.02f, Velocity(player).y, 4);
        // Six more steps put the next press 31 steps = 0.62 s after the first jump, so a second
        // push is allowed and doubles the velocity to 8.8.
        Frames(6);
        Press(KeyCode.Space);
        Assert.Equal(2 * 220 * 0.02f, Velocity(player).y, 4);
    }

    [Fact]
    public void LeftClickShootsTowardTheMouseThenUpdateWaitsASecond()
    {
        Scenes.Touch(player.ground, "OnTriggerEnter2D", Scenes.Solid("Ground"));
        Input.mousePosition = new Vector3(960, 540, 0);
        Press(KeyCode.Mouse0);
        GameObject shot = GameObject.FindWithTag("Bullet");
        // The shot spawns at (-7.8, -2.5) in the press frame.
        Assert.Equal(-7.8f, shot.transform.position.x, 4);
        Assert.Equal(-2.5f, shot.transform.position.y, 4);
        Assert.Equal(1, player.bulCount);
        // bulCount counts shots fired and feeds the score; the shot clip marks a successful fire.
        Assert.Same(player.shot, LastPlayed(player));
        Application.Step();
        // The screen's centre is the world's origin, which the camera looks at.
        Vector3 toMouse = new Vector3(7.8f, 2.5f, 0).normalized * 10;
        Assert.Equal(toMouse.x, Velocity(shot.transform).x, 4);
        Assert.Equal(toMouse.y, Velocity(shot.transform).y, 4);

        // Right after a shot Space does nothing, since Update waits for a second.
        Press(KeyCode.Space);
        Assert.Equal(0, Velocity(player).y);
        // The test sleeps 1.1 s of real time to get past that wait before the next step.
        Thread.Sleep(1100);
        Application.Step();
        Press(KeyCode.Space);
        Assert.True(Velocity(player).y > 0);
    }

    [Fact]
    public void NoShotSpawnsWhileTheHeadProbeTouchesGround()
    {
        // The head probe is player.unblock; while it touches a MoveStage the click only plays
        // shot_miss and bulCount stays 0.
        Scenes.Touch(player.unblock, "OnTriggerEnter2D", Scenes.Solid("MoveStage"));
        Press(KeyCode.Mouse0);
        Assert.Null(GameObject.FindWithTag("Bullet"));
        Assert.Equal(0, player.bulCount);
        Assert.Same(player.shot_miss, LastPlayed(player));
    }

    [Fact]
    public void ShotTurnsTrueBulletAfterItsFirstBounceAndBreaksAtTheFifthCollision()
    {
        GameObject shot = Shoot();
        Collider2D wall = Scenes.Solid("Ground");
        Scenes.Touch(shot.transform, "OnCollisionEnter2D", wall);
        // Entering a collision keeps the Bullet tag; only the first exit turns it into trueBullet,
        // the tag that can hurt the player.
        Assert.Equal("Bullet", shot.tag);
        Scenes.Touch(shot.transform, "OnCollisionExit2D", wall);
        Assert.Equal("trueBullet", shot.tag);
        // With the first collision these make four, which the shot survives.
        for (int i = 0; i < 3; i++)
        {
            Scenes.Touch(shot.transform, "OnCollisionEnter2D", wall);
        }
        // Destroy takes effect at the end of a frame, so a step comes before each check; a
        // destroyed Unity object tests false.
        Application.Step();
        Assert.True(shot);
        Scenes.Touch(shot.transform, "OnCollisionEnter2D", wall);
        Application.Step();
        Assert.False(shot);
    }

    [Fact]
    public void BouncedShotsAndEnemyShotsCostOneHpAndTintThePlayer()
    {
        Renderer look = player.GetComponent<Renderer>();
        // Both tags cost one HP; each pass starts from the HP the last one left, 3 then 2.
        foreach (string tag in new[] { "trueBullet", "EnemyBullet" })
        {
            int before = player.playerHP;
            Hit(tag);
            Application.Step();
            Assert.Equal(before - 1, player.playerHP);
            Assert.Equal("HP:" + player.playerHP, Text<HPManager>());
            Assert.Same(player.damage, LastPlayed(player));
            Assert.Equal(Color.yellow, look.material.color);
            // The yellow tint lasts 75 steps, 1.5 s, then returns to white, also ending
            // invulnerability before the next hit.
            Frames(75);
            Assert.Equal(Color.white, look.material.color);
        }
        // An unbounced Bullet does no damage, so HP stays at 1.
        Hit("Bullet");
        Assert.Equal(1, player.playerHP);
    }

    [Fact]
    public void InvulnerabilityLastsOnePointFiveSeconds()
    {
        Enemy enemy = Find<Enemy>();
        // Touching the Enemy component counts as a hit and starts invulnerability.
        Scenes.Touch(player, "OnCollisionEnter2D", enemy);
        // After 74 steps, 1.48 s, the second touch is ignored; one step more reaches 1.5 s and the
        // third touch lands.
        Frames(74);
        Scenes.Touch(player, "OnCollisionEnter2D", enemy);
        Assert.Equal(2, player.playerHP);
        Application.Step();
        Scenes.Touch(player, "OnCollisionEnter2D", enemy);
        Assert.Equal(1, player.playerHP);
    }

    [Fact]
    public void ZeroHpStopsThePlayerZeroesTheScoreAndLoadsGameOver()
    {
        for (int i = 0; i < 3; i++)
        {
            Hit("Enemy");
            // The first two hits are spaced by 75 steps to pass invulnerability; after the third
            // only one step is needed to see HP 0 take effect.
            Frames(i < 2 ? 75 : 1);
        }
        Assert.Equal(RigidbodyType2D.Static, player.GetComponent<Rigidbody2D>().bodyType);
        Assert.True(player.GetComponent<Animator>().GetBool("gameover"));
        Assert.Equal(0, player.noScore);
        // At zero HP noScore and the global Score.score are both set to 0.
        Assert.Equal(0, Score.score);
        // The HP text is held before the GameOver scene replaces its manager, so it can be read
        // afterwards.
        TextMeshProUGUI hp = Find<HPManager>().HPtext;
        Frames(74);
        Assert.Equal("Main", SceneManager.GetActiveScene().name);
        // Invulnerability is over a frame before the scene changes: one more hit takes HP below zero.
        Hit("Enemy");
        Application.Step();
        // HP goes to -1, but the text stays clamped at HP:0 and the bomb clip plays only once.
        Assert.Equal(-1, player.playerHP);
        Assert.Equal("HP:0", hp.text);
        Assert.Single(player.GetComponent<AudioSource>().played, clip => clip == player.bomb);
        Assert.Equal("GameOver", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void EnemyTurnsThenDiesAfterThreeHitsAndCountsOneKill()
    {
        Enemy enemy = Find<Enemy>();
        // An alive enemy turns 0.3 degrees each step.
        float angle = enemy.transform.eulerAngles.z;
        Application.Step();
        Assert.Equal(angle + 0.3f, enemy.transform.eulerAngles.z, 4);

        GameObject shot = Shoot();
        for (int i = 0; i < 3; i++)
        {
            // Three shots bounced off the enemy kill it.
            Scenes.Bounce(shot.transform, enemy);
        }
        Application.Step();
        angle = enemy.transform.eulerAngles.z;
        // For 74 more steps, 1.48 s, the dying enemy keeps existing with no collider, a static
        // body, the destroy animation and no turning.
        Frames(74);
        Assert.Null(enemy.GetComponent<CircleCollider2D>());
        Assert.Equal(RigidbodyType2D.Static, enemy.GetComponent<Rigidbody2D>().bodyType);
        Assert.True(enemy.GetComponent<Animator>().GetBool("destroy"));
        Assert.Single(enemy.GetComponent<AudioSource>().played, enemy.enemyDestroy);
        Assert.Equal(angle, enemy.transform.eulerAngles.z);
        Assert.True(enemy.gameObject);
        // eneDes is the kill count; it stays 0 until the object is actually removed one step
        // later.
        Assert.Equal(0, enemy.eneDes);
        Frames(1);
        Assert.False(enemy.gameObject);
        // The removal was queued every frame while dying; the kill still counts once.
        Frames(100);
        Assert.Equal(1, enemy.eneDes);
    }

    [Fact]
    public void EnemyManagerFiresAtItsPositionAfterFourSecondsAndItsShotBreaksAtTheThirdCollision()
    {
        // The enemy's clock adds 0.02 a frame in floats, and passes 4 at the 201st frame.
        Frames(199);
        Assert.Empty(Object.FindObjectsOfType<EnemyBullet>());
        Application.Step();
        EnemyBullet[] shots = Object.FindObjectsOfType<EnemyBullet>();
        Enemy first = Find<Enemy>();
        // Three shots appear at once, one from each enemy, the first at the first enemy's
        // position.
        Assert.Equal(3, shots.Length);
        Assert.Equal(first.transform.position.x, shots[0].transform.position.x);
        Assert.Equal(first.transform.position.y, shots[0].transform.position.y);
        Application.Step();
        // Velocity is set a step after spawning: x is 3 times the shot's own x scale, y 3 times
        // the enemy's y scale.
        Assert.Equal(3 * shots[0].transform.localScale.x, Velocity(shots[0]).x);
        Assert.Equal(3 * first.transform.localScale.y, Velocity(shots[0]).y);

        Collider2D wall = Scenes.Solid("Ground");
        // An enemy shot survives two collisions and breaks at the third.
        Scenes.Touch(shots[0], "OnCollisionEnter2D", wall);
        Scenes.Touch(shots[0], "OnCollisionEnter2D", wall);
        Application.Step();
        Assert.True(shots[0]);
        Scenes.Touch(shots[0], "OnCollisionEnter2D", wall);
        Application.Step();
        Assert.False(shots[0]);
    }

    [Fact]
    public void EachEnemyFiresOnceEveryFourSeconds()
    {
        Frames(200);
        Assert.Equal(3, Object.FindObjectsOfType<EnemyBullet>().Length);
        // The enemy clock restarts after firing, so 200 more steps, frame 401, add no shots; frame
        // 402 brings the second volley, making 6.
        Frames(200);
        Assert.Equal(3, Object.FindObjectsOfType<EnemyBullet>().Length);
        Frames(1);
        Assert.Equal(6, Object.FindObjectsOfType<EnemyBullet>().Length);
    }

    [Fact]
    public void ShotButtonsSetPlatformsMovingAndFieldManagersFlipThem()
    {
        UpButton up = Find<UpButton>();
        YokoButton yoko = Find<YokoButton>();
        MoveField field = Find<MoveField>();
        YokoMoveField yokoField = Find<YokoMoveField>();
        // Either shot tag triggers a button, which plays its clip at once.
        Scenes.Touch(up, "OnTriggerEnter2D", Scenes.Solid("Bullet"));
        Scenes.Touch(yoko, "OnTriggerEnter2D", Scenes.Solid("trueBullet"));
        Assert.Same(up.Get, LastPlayed(up));
        Assert.Same(yoko.get, LastPlayed(yoko));
        // The buttons and platforms wait: still unchanged after 9 steps, done after 11, between
        // 0.18 and 0.22 s.
        Frames(9);
        Assert.True(up.gameObject);
        Assert.Equal(0, Velocity(field).y);
        Frames(2);
        Assert.False(up.gameObject);
        Assert.False(yoko.gameObject);
        // Once started, the vertical platform moves up at 5 and the horizontal one right at 5.
        Assert.Equal(5, Velocity(field).y);
        Assert.Equal(5, Velocity(yokoField).x);
        Assert.True(field.transform.position.y > 0);

        // A FieldManager trigger reverses each moving platform, to -5.
        Scenes.Touch(field, "OnTriggerEnter2D", Scenes.Solid("FieldManager"));
        Scenes.Touch(yokoField, "OnTriggerEnter2D", Scenes.Solid("FieldManager"));
        Application.Step();
        Assert.Equal(-5, Velocity(field).y);
        Assert.Equal(-5, Velocity(yokoField).x);
    }

    [Fact]
    public void OnlyTheVerticalPlatformFlipsBeforeItsButtonIsShot()
    {
        MoveField field = Find<MoveField>();
        YokoMoveField yokoField = Find<YokoMoveField>();
        Scenes.Touch(field, "OnTriggerEnter2D", Scenes.Solid("FieldManager"));
        Scenes.Touch(yokoField, "OnTriggerEnter2D", Scenes.Solid("FieldManager"));
        // Before its button is shot, the vertical platform still flips its y scale to -1, while
        // the horizontal one keeps x scale 1.
        Assert.Equal(-1, field.transform.localScale.y);
        Assert.Equal(1, yokoField.transform.localScale.x);
    }

    [Fact]
    public void FloorsTurnHalfADegreeEachWayEachStep()
    {
        float spike = Find<Spike>().transform.eulerAngles.z;
        float spike2 = Find<Spike2>().transform.eulerAngles.z;
        Application.Step();
        // Spike turns +0.5 and Spike2 -0.5 degrees each step.
        Assert.Equal(spike + 0.5f, Find<Spike>().transform.eulerAngles.z, 4);
        Assert.Equal(spike2 - 0.5f, Find<Spike2>().transform.eulerAngles.z, 4);
    }

    [Fact]
    public void ScoreCountsShotsHpKillsAndWholeSeconds()
    {
        Enemy enemy = Find<Enemy>();
        GameObject shot = Shoot();
        for (int i = 0; i < 3; i++)
        {
            Scenes.Bounce(shot.transform, enemy);
        }
        Hit("EnemyBullet");
        Frames(77);
        // 1.6 s: -100 for the shot, 2 HP, one kill, one whole second.
        Assert.Equal(-100 + 2000 + 500 - 5, Score.getscore());
    }

    [Fact]
    public void ScoreDropsOnlyByWholeSecondsAndNeverBelowZero()
    {
        // 48 steps are 0.96 s, no whole second, so the score stays 3000; 51 steps are 1.02 s and
        // cost 5.
        Frames(47);
        Assert.Equal(3000, Score.score);
        Frames(3);
        Assert.Equal(2995, Score.score);
        // 31 shots cost 3100, more than the 3000 left, and the score stops at 0 instead of going
        // negative.
        player.bulCount = 31;
        Application.Step();
        Assert.Equal(0, Score.score);
    }

    [Fact]
    public void PlayerEnteringTheGoalLoadsTheGoalScene()
    {
        Goal goal = Find<Goal>();
        // Only the player triggers the goal; a bullet leaves the scene on Main.
        Scenes.Touch(goal, "OnTriggerEnter2D", Scenes.Solid("Bullet"));
        Application.Step();
        Assert.Equal("Main", SceneManager.GetActiveScene().name);
        Scenes.Touch(goal, "OnTriggerEnter2D", player);
        Application.Step();
        Assert.Equal("Goal", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void ResultsShowTheScoreSaveTheBestAndKeyZeroWipesIt()
    {
        Scenes.Touch(Find<Goal>(), "OnTriggerEnter2D", player);
        // Two steps take the load and then the results screen's first frame.
        Frames(2);
        Assert.Equal("Score:3000", Text<ScoreText>());
        Assert.Equal("HighScore: 3000", Text<HighScore>());
        Assert.Equal("天才", Text<ScoreMessage>());
        // The best score is saved under the key HIGH SCORE; Alpha0 resets it to 0.
        Assert.Equal(3000, PlayerPrefs.GetInt("HIGH SCORE", 0));
        Press(KeyCode.Alpha0);
        Assert.Equal(0, PlayerPrefs.GetInt("HIGH SCORE", 0));
    }

    [Fact]
    public void ALowerRunKeepsTheSavedHighScore()
    {
        // A saved 5000 above this run's 3000 stays as the shown and stored high score.
        PlayerPrefs.SetInt("HIGH SCORE", 5000);
        Scenes.Touch(Find<Goal>(), "OnTriggerEnter2D", player);
        Frames(2);
        Assert.Equal("Score:3000", Text<ScoreText>());
        Assert.Equal("HighScore: 5000", Text<HighScore>());
        Assert.Equal(5000, PlayerPrefs.GetInt("HIGH SCORE", 0));
    }

    [Theory]
    [InlineData(3550, "DebugMoveMode:press-15oc:Move-4ert")]
    [InlineData(3549, "凄過ぎ...スコア3550↑でおまけコマンド")]
    [InlineData(3200, "凄過ぎ...スコア3550↑でおまけコマンド")]
    [InlineData(3199, "天才")]
    [InlineData(2700, "天才")]
    [InlineData(2699, "すごい！(qと9同時押しでやり直しが出来ます)")]
    [InlineData(2000, "すごい！(qと9同時押しでやり直しが出来ます)")]
    [InlineData(1999, "ちょっとすごい")]
    [InlineData(1500, "ちょっとすごい")]
    [InlineData(1499, "Goal!")]
    public void ResultMessageFollowsTheScoreBands(int score, string message)
    {
        // The score is set after loading so the Goal scene's message reads it.
        Scenes.Load("Goal");
        Score.score = score;
        Application.Step();
        // Bands are at least 3550, 3200, 2700, 2000 and 1500, each case checking a band's edge,
        // with anything lower getting Goal!.
        Assert.Equal(message, Text<ScoreMessage>());
    }

    [Fact]
    public void MenuButtonsLoadTheirScenes()
    {
        Scenes.Load("TitleScene");
        Find<GoManual>().OnClickGoManualButton();
        Application.Step();
        Assert.Equal("Manual", SceneManager.GetActiveScene().name);
        Find<GoTitle>().OnClickGoTitleButton();
        Application.Step();
        Assert.Equal("TitleScene", SceneManager.GetActiveScene().name);
        Find<GoLicense>().OnClickGoLicenseSceneButton();
        Application.Step();
        Assert.Equal("LicenseScene", SceneManager.GetActiveScene().name);
        // LicenseScene is left by reloading the title, since no button from it is tested.
        Scenes.Load("TitleScene");
        Find<GoMain>().OnClickGoMainButton();
        Application.Step();
        Assert.Equal("Main", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void QAndNineReloadTheSceneAndEscapeQuits()
    {
        // Both keys held together reload Main, so the player from the constructor is destroyed and
        // a new one is found.
        Input.SetKey(KeyCode.Q, true);
        Input.SetKey(KeyCode.Alpha9, true);
        Application.Step();
        Assert.False(player);
        Assert.Equal("Main", SceneManager.GetActiveScene().name);
        Assert.NotNull(Find<Player>());
        Assert.False(Application.quitRequested);
        // Escape sets quitRequested instead of ending the process.
        Input.SetKey(KeyCode.Escape, true);
        Application.Step();
        Assert.True(Application.quitRequested);
    }

    [Fact]
    public void FifteenOcTurnsOnInvulnerableFreeMovement()
    {
        Scenes.Touch(player.ground, "OnTriggerEnter2D", Scenes.Solid("Ground"));
        Press(KeyCode.Space);
        // Holding 1, 5, O and C at once turns on the mode and zeroes the jump's upward velocity.
        foreach (KeyCode key in new[] { KeyCode.Alpha1, KeyCode.Alpha5, KeyCode.O, KeyCode.C })
        {
            Input.SetKey(key, true);
        }
        Application.Step();
        Assert.Equal(0, Velocity(player).y);
        // T with 4 moves the player +0.01 on both axes per step; E with R moves it -0.01.
        foreach ((KeyCode x, KeyCode y, float step) in new[] { (KeyCode.T, KeyCode.Alpha4, 0.01f), (KeyCode.E, KeyCode.R, -0.01f) })
        {
            Vector3 from = player.transform.position;
            Input.SetKey(x, true);
            Input.SetKey(y, true);
            Application.Step();
            Input.SetKey(x, false);
            Input.SetKey(y, false);
            Assert.Equal(from.x + step, player.transform.position.x, 4);
            Assert.Equal(from.y + step, player.transform.position.y, 4);
        }
        // In this mode an enemy hit leaves HP at 3.
        Hit("Enemy");
        Assert.Equal(3, player.playerHP);
    }
}
