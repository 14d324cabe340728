/*
 * Base class for the scene tests: its constructor runs before each test and resets the scene,
 * PlayerPrefs, the time scale and the static fields that scripts share across tests. Run advances
 * the engine in fixed steps of Frame, and the remaining helpers build heroes, enemies, archers,
 * prefabs and inspector fields in code. Contacts are delivered with Hit as messages, and Printed
 * captures console output so that calls with no return value can be checked.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityStandardAssets.Copy._2D;
using Xunit;
using Object = UnityEngine.Object;

// The scripts share static state, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from an empty scene and cleared PlayerPrefs, and builds its objects in code as the
/// editor would from the inspector; physics contacts are sent as messages.
/// </summary>
public abstract class SceneTest
{
    /// <summary>
    /// One step is 0.125 s, so one second of Run is eight engine frames.
    /// </summary>
    protected const float Frame = 0.125f;

    /// <summary>
    /// xUnit builds a new instance for each test, so this reset runs before each one.
    /// </summary>
    protected SceneTest()
    {
        SceneManager.LoadScene("Test");
        PlayerPrefs.DeleteAll();
        Time.timeScale = 1;
        PlatformerCharacter2D.Vie = 100;
        PlatformerCharacter2D.attaque = PlatformerCharacter2D.Sattaque = PlatformerCharacter2D.INVISIBILITY = 0;
        PlatformerCharacter2D.m_FacingRight = true;
        Switchcamera.whichCamera = 1;
        Ennemy.currentHealth = 100;
    }

    protected static void Run(float seconds)
    {
        // The step count is rounded, so Run(2 * Frame) takes two steps and Run(0.3f) also takes
        // two, since 2.4 rounds to 2.
        for (int i = 0; i < Math.Round(seconds / Frame); i++) Engine.Frame(Frame);
    }

    protected static GameObject At(string name, Vector3 position)
    {
        var obj = new GameObject(name);
        obj.transform.position = position;
        return obj;
    }

    protected static Collider2D Tagged(string name, string tag) => new GameObject(name) { tag = tag }.AddComponent<Collider2D>();

    protected static Collider2D Hero()
    {
        var body = Tagged("HERO", "HERO");
        body.gameObject.AddComponent<PlatformerCharacter2D>();
        return body;
    }

    protected static GameObject Prefab(string name)
    {
        var prefab = new GameObject(name);
        // Left inactive so that the template is not itself a live object in the scene.
        prefab.SetActive(false);
        return prefab;
    }

    /// <summary>An enemy's object with its animator, audio source and body.</summary>
    protected static GameObject Body(string name, Vector3 position)
    {
        var obj = At(name, position);
        obj.AddComponent<Animator>();
        obj.AddComponent<AudioSource>();
        obj.AddComponent<Rigidbody2D>();
        return obj;
    }

    /// <summary>Sets a field by name, as the inspector does.</summary>
    protected static T Set<T>(object script, string field, T value)
    {
        // Only public fields are found; a misspelt or non-public name makes GetField return null
        // and the call throw.
        script.GetType().GetField(field).SetValue(script, value);
        return value;
    }

    /// <summary>
    /// The new object is named after the field, so tests and scripts can find it by that name.
    /// </summary>
    protected static GameObject Place(object script, string field) => Set(script, field, new GameObject(field));

    protected static void Hit(GameObject target, Collider2D other)
    {
        // Sends the exit right after the enter so no contact stays open into later frames.
        target.SendMessage("OnTriggerEnter2D", other);
        target.SendMessage("OnTriggerExit2D", other);
    }

    protected static int Count(string name) => Object.FindObjectsOfType<GameObject>().Count(g => g.name == name);

    protected static string Printed(Action act)
    {
        var console = Console.Out;
        var printed = new StringWriter();
        Console.SetOut(printed);
        // The finally block puts the console back even when act throws.
        try { act(); }
        finally { Console.SetOut(console); }
        return printed.ToString();
    }

    protected static Ennemy Enemy(Vector3 position)
    {
        var obj = Body("Ennemy", position);
        obj.AddComponent<Dégatennemy>();
        var enemy = obj.AddComponent<Ennemy>();
        enemy.Situation = new GameObject("Situation");
        enemy.MANAOBJET = Prefab("Mana");
        enemy.Fantome1 = Prefab("Fantome1");
        enemy.Fantome2 = Prefab("Fantome2");
        enemy.GiclerSang = Prefab("Sang");
        // Every spawn point is the enemy's own transform, so mana, ghosts and blood appear at its
        // position.
        enemy.MANAEMPLACEMENT = enemy.MANArotation = enemy.fantomeEMPLACEMENT = obj.transform;
        enemy.GiclerSangemplacement = enemy.GiclerSangrtation = obj.transform;
        return enemy;
    }

    protected static VieArcher Archer(Vector3 position)
    {
        var obj = Body("Archer", position);
        var archer = obj.AddComponent<VieArcher>();
        archer.Situation = new GameObject("Situation");
        archer.MANAOBJET = Prefab("Mana");
        archer.MANAEMPLACEMENT = archer.MANArotation = obj.transform;
        return archer;
    }
}
