using System;
using System.Threading;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using Object = UnityEngine.Object;

/// <summary>
/// Starts the game at its title and plays the stage twice, as a player and the physics engine
/// would, at the engine's pace, printing what the player would see; then quits with Escape.
/// </summary>
public static class Program
{
    static string shownScene;

    public static void Main()
    {
        Play(true);
        Play(false);
        StartStage();
        Input.SetKey(KeyCode.Escape, true);
        while (!Application.quitRequested)
        {
            Frame(1);
        }
        Console.WriteLine("Escape: quit");
    }

    /// <summary>
    /// One run from the title to the goal; a hunting run shoots an enemy down on the way.
    /// </summary>
    static void Play(bool hunt)
    {
        StartStage();
        Player player = Object.FindObjectOfType<Player>();
        Collider2D ground = Scenes.Solid("Ground");
        Scenes.Touch(player.ground, "OnTriggerEnter2D", ground);
        Input.SetKey(KeyCode.D, true);
        Frame(30);
        Input.SetKey(KeyCode.D, false);
        Show("Ran right");

        Input.SetKey(KeyCode.Space, true);
        Frame(1);
        Input.SetKey(KeyCode.Space, false);
        Scenes.Touch(player.ground, "OnTriggerExit2D", ground);
        Frame(20);
        // The ground stops the fall.
        player.GetComponent<Rigidbody2D>().velocity = new Vector2(0, 0);
        Scenes.Touch(player.ground, "OnTriggerEnter2D", ground);
        Frame(1);
        Show("Jumped");

        Enemy enemy = Object.FindObjectOfType<Enemy>();
        for (int shot = 0; hunt && shot < 3; shot++)
        {
            Input.mousePosition = Camera.main.WorldToScreenPoint(enemy.transform.position);
            Input.SetKey(KeyCode.Mouse0, true);
            Frame(1);
            Input.SetKey(KeyCode.Mouse0, false);
            GameObject bullet = GameObject.FindWithTag("Bullet");
            while ((bullet.transform.position - enemy.transform.position).magnitude > 0.5f)
            {
                Frame(1);
            }
            Scenes.Bounce(bullet.transform, enemy);
            Show("Shot the enemy");
            // The player's Update does nothing for a second after a click.
            Frame(55);
        }
        Frame(80);
        Show(hunt ? "Enemy down" : "Walked on");

        Scenes.Touch(Object.FindObjectOfType<Goal>(), "OnTriggerEnter2D", player);
        Frame(2);
        foreach (TextMeshProUGUI text in Object.FindObjectsOfType<TextMeshProUGUI>())
        {
            Console.WriteLine("  " + text.text);
        }
    }

    /// <summary>
    /// Opens the title and presses its start button, as the UI Button would.
    /// </summary>
    static void StartStage()
    {
        Scenes.Load("TitleScene");
        Frame(1);
        Object.FindObjectOfType<GoMain>().OnClickGoMainButton();
        Frame(2);
    }

    static void Frame(int count)
    {
        for (int i = 0; i < count; i++)
        {
            Thread.Sleep(20);
            Application.Step();
            string scene = SceneManager.GetActiveScene().name;
            if (scene != shownScene)
            {
                shownScene = scene;
                Console.WriteLine("Scene: " + scene);
            }
        }
    }

    static void Show(string what)
    {
        Console.WriteLine($"{what}: {Object.FindObjectOfType<HPManager>().HPtext.text}  Score:{Score.score}");
    }
}
