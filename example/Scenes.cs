using System;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// The host's part: fills each scene that the scripts load with the objects, tags and Inspector
/// fields its scene file would hold, and delivers contacts as the physics engine would.
/// </summary>
public static class Scenes
{
    static Scenes()
    {
        SceneManager.sceneLoaded += Fill;
    }

    /// <summary>
    /// Loads the scene afresh, with every key released: one frame later it is filled, and its
    /// scripts start on the next frame.
    /// </summary>
    public static void Load(string sceneName)
    {
        foreach (KeyCode key in Enum.GetValues<KeyCode>())
        {
            Input.SetKey(key, false);
        }
        Application.quitRequested = false;
        SceneManager.LoadScene(sceneName);
        Application.Step();
    }

    /// <summary>
    /// Sends a contact message (OnTriggerEnter2D, OnCollisionExit2D, ...) to the receiver's
    /// scripts, from the other object.
    /// </summary>
    public static void Touch(Component receiver, string message, Component other)
    {
        object contact = message.StartsWith("OnTrigger") ? other.GetComponent<Collider2D>() : new Collision2D(other.gameObject);
        receiver.gameObject.SendMessage(message, contact);
    }

    /// <summary>
    /// Two bodies meet and part again: each gets OnCollisionEnter2D, then OnCollisionExit2D.
    /// </summary>
    public static void Bounce(Component a, Component b)
    {
        foreach (string message in new[] { "OnCollisionEnter2D", "OnCollisionExit2D" })
        {
            Touch(a, message, b);
            Touch(b, message, a);
        }
    }

    /// <summary>
    /// A piece of the level with a collider, such as Ground or a FieldManager.
    /// </summary>
    public static Collider2D Solid(string tag)
    {
        return Make<Collider2D>(tag, tag);
    }

    static void Fill(Scene scene, LoadSceneMode mode)
    {
        switch (scene.name)
        {
            case "TitleScene":
                new GameObject("Buttons", typeof(GoMain), typeof(GoManual), typeof(GoLicense));
                break;
            case "Manual":
            case "LicenseScene":
            case "GameOver":
                new GameObject("Button", typeof(GoTitle));
                break;
            case "Goal":
                ScoreText scoreText = Make<ScoreText>("ScoreText", "Untagged", typeof(TextMeshProUGUI));
                scoreText.scoreText = scoreText.GetComponent<TextMeshProUGUI>();
                HighScore highScore = Make<HighScore>("HighScore", "Untagged", typeof(TextMeshProUGUI));
                highScore.highScoreText = highScore.GetComponent<TextMeshProUGUI>();
                ScoreMessage message = Make<ScoreMessage>("ScoreMessage", "Untagged", typeof(TextMeshProUGUI));
                message.scoreText = message.GetComponent<TextMeshProUGUI>();
                break;
            case "Main":
                FillMain();
                break;
        }
    }

    static void FillMain()
    {
        Player player = Make<Player>("Player", "Player", typeof(Rigidbody2D), typeof(Animator), typeof(AudioSource), typeof(SpriteRenderer), typeof(Collider2D));
        player.speed = 5;
        player.bullet = Prefab<Bullet>("Bullet");
        player.ground = Make<PlayerGround>("PlayerGround", "Untagged", typeof(Collider2D));
        player.unblock = Make<UnderBlock>("UnderBlock", "Untagged", typeof(Collider2D));
        player.bomb = Clip("bomb");
        player.shot = Clip("shot");
        player.shot_miss = Clip("shot_miss");
        player.damage = Clip("damage");
        Make<Camera>("Main Camera", "MainCamera").transform.position = new Vector3(0, 0, -10);

        Enemy[] enemies = new Enemy[3];
        for (int i = 0; i < enemies.Length; i++)
        {
            enemies[i] = Make<Enemy>("Enemy", "Enemy", typeof(CircleCollider2D), typeof(Rigidbody2D), typeof(Animator), typeof(AudioSource));
            enemies[i].transform.position = new Vector3(4 * i - 2, 1, 0);
            enemies[i].enemyDestroy = Clip("enemyDestroy");
            EnemyBulManager manager = enemies[i].gameObject.AddComponent<EnemyBulManager>();
            manager.enemy = enemies[i];
            manager.enemyBullet = Prefab<EnemyBullet>("EnemyBullet");
        }

        Score score = Make<Score>("Score", "Untagged");
        score.player = player;
        score.enemy1 = enemies[0];
        score.enemy2 = enemies[1];
        score.enemy3 = enemies[2];
        HPManager hp = Make<HPManager>("HPManager", "Untagged", typeof(TextMeshProUGUI));
        hp.player = player;
        hp.HPtext = hp.GetComponent<TextMeshProUGUI>();

        UpButton up = Make<UpButton>("UpButton", "Untagged", typeof(AudioSource), typeof(Collider2D));
        up.Get = Clip("get");
        Make<MoveField>("MoveField", "MoveStage", typeof(Rigidbody2D), typeof(Collider2D)).up = up;
        YokoButton yoko = Make<YokoButton>("YokoButton", "Untagged", typeof(AudioSource), typeof(Collider2D));
        yoko.get = Clip("get");
        Make<YokoMoveField>("YokoMoveField", "MoveStage", typeof(Rigidbody2D), typeof(Collider2D)).yoko = yoko;

        Make<Spike>("Spike", "Untagged");
        Make<Spike2>("Spike2", "Untagged");
        Make<Goal>("Goal", "Untagged", typeof(Collider2D));
        Make<ReloadScene>("ReloadScene", "Untagged");
        Make<GameEnd>("GameEnd", "Untagged");
    }

    static T Make<T>(string name, string tag, params Type[] others) where T : Component
    {
        GameObject obj = new GameObject(name, others) { tag = tag };
        return obj.AddComponent<T>();
    }

    /// <summary>
    /// A shot kept inactive, as a prefab; Instantiate makes active copies.
    /// </summary>
    static GameObject Prefab<T>(string tag) where T : Component
    {
        GameObject prefab = Make<T>(tag, tag, typeof(Rigidbody2D), typeof(Collider2D)).gameObject;
        prefab.SetActive(false);
        return prefab;
    }

    /// <summary>
    /// A blank placeholder for a sound.
    /// </summary>
    static AudioClip Clip(string name)
    {
        return new AudioClip { name = name };
    }
}
