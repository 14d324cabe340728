// The start: plays the engine's part for one level on the stand-in in stubs/. It builds the level in
// code, as the editor would from the inspector, sends the contacts that the physics would send, and
// prints once a second what happens.
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityStandardAssets.Copy._2D;
using Object = UnityEngine.Object;

Console.SetError(TextWriter.Null); // the scripts' Debug.Log and print go to the engine's log, not here

// Makes an inactive object to serve as a template that the scripts copy, so the template itself
// takes no part in the frames.
GameObject Prefab(string name)
{
    var prefab = new GameObject(name);
    prefab.SetActive(false);
    return prefab;
}

// Builds a ghost template with a Rigidbody2D and its movement script, set to a delay of 5 and an
// upward pipe velocity of (0, 1, 0).
GameObject Ghost(string name)
{
    var ghost = Prefab(name);
    ghost.AddComponent<Rigidbody2D>();
    var move = ghost.AddComponent<fantomedeplacement>();
    move.delay = 5;
    move.pipeVelocity = new Vector3(0, 1, 0);
    return ghost;
}

// The tags matter: the scripts tell objects apart by tag, and Dégatennemy sets perteE to 1 only
// for a collider tagged "EPEE", which is why the sword carries that tag.
var hero = new GameObject("HERO") { tag = "HERO" };
hero.AddComponent<PlatformerCharacter2D>();
var heroBody = hero.AddComponent<Collider2D>();
var sword = new GameObject("Sword") { tag = "EPEE" }.AddComponent<Collider2D>();

var enemyObject = new GameObject("Ennemy");
// Placed 6 units along x, so it starts out of the 2-unit reach tested in the loop until the two
// come closer.
enemyObject.transform.position = new Vector3(6, 0, 0);
enemyObject.AddComponent<Dégatennemy>();
var enemy = enemyObject.AddComponent<Ennemy>();
enemyObject.AddComponent<Animator>();
enemyObject.AddComponent<AudioSource>();
enemy.HealthBar100 = new GameObject("HealthBar100");
enemy.HealthBar75 = new GameObject("HealthBar75");
enemy.HealthBar50 = new GameObject("HealthBar50");
enemy.HealthBar25 = new GameObject("HealthBar25");
enemy.Situation = new GameObject("Situation");
enemy.MANAOBJET = Prefab("Mana");
enemy.Fantome1 = Ghost("Fantome1");
enemy.Fantome2 = Ghost("Fantome2");
// All three spawn points share the enemy's transform, so mana and ghosts appear at the enemy's
// position.
enemy.MANAEMPLACEMENT = enemy.MANArotation = enemy.fantomeEMPLACEMENT = enemyObject.transform;
var weapon = new GameObject("Weapon");
weapon.AddComponent<Dégathero>();

var canon = new GameObject("Canon").AddComponent<Canon>();
canon.Balle = Prefab("Balle");
canon.Balle.AddComponent<Balle>().degats = 5;
canon.BalleEMPLACEMENT = canon.transform;
canon.temps = 2;

var chest = new GameObject("Chest").AddComponent<Chest>();
chest.PIECES = Prefab("Coins");
chest.PIECES.AddComponent<AudioSource>();
chest.PIECES.AddComponent<Soncoins>().coins = new AudioClip { name = "coins" };
chest.PIECESEMPLACEMENT = chest.transform;

var switcher = new GameObject("Switchcamera").AddComponent<Switchcamera>();
switcher.camera1 = new GameObject("Camera1").AddComponent<Camera>();
switcher.camera2 = new GameObject("Camera2").AddComponent<Camera>();
switcher.bouton1 = new GameObject("Bouton1");
switcher.bouton2 = new GameObject("Bouton2");
switcher.bouton3 = new GameObject("Bouton3");
switcher.bouton4 = new GameObject("Bouton4");
switcher.bouton5 = new GameObject("Bouton5");
var follow = new GameObject("FollowCamera").AddComponent<camera>();
follow.player = hero;

// 500 frames of 0.02 s each make ten seconds of game time.
for (int frame = 1; frame <= 500; frame++)
{
    Engine.Frame(0.02f);
    bool inReach = enemy != null && enemy.HPENNEMY > 0 && Vector3.Distance(enemy.transform.position, hero.transform.position) <= 2;
    // Attacks only while attaque is 0, so a new sword contact is sent only after something sets
    // attaque back to 0.
    if (inReach && PlatformerCharacter2D.attaque == 0)
    {
        PlatformerCharacter2D.attaque = 1; // the player attacks, and the sword enters the enemy's trigger
        enemyObject.SendMessage("OnTriggerEnter2D", sword);
    }
    // Fires once every 50 frames, at frames 25, 75 and so on, half a second after each report; the
    // enter and exit come in the same frame.
    if (inReach && frame % 50 == 25)
    {
        weapon.SendMessage("OnTriggerEnter2D", heroBody); // the enemy's weapon swings through the hero
        weapon.SendMessage("OnTriggerExit2D", heroBody);
    }
    // Every shot that exists this frame is told it touched the hero, so each shot hits on the
    // first frame it is found.
    foreach (var shot in Object.FindObjectsOfType<Balle>()) shot.gameObject.SendMessage("OnTriggerEnter2D", heroBody);
    // Touches the chest twice, at 2 s and at 3 s, so a second opening is exercised too.
    if (frame == 100 || frame == 150) chest.gameObject.SendMessage("OnTriggerEnter2D", heroBody);
    // Reports every 50 frames, that is once per second of game time.
    if (frame % 50 == 0)
        Console.WriteLine($"{Time.time:0}s  Vie {PlatformerCharacter2D.Vie}  HPENNEMY {enemy.HPENNEMY}  scene: "
            + string.Join(" ", Object.FindObjectsOfType<GameObject>().Select(g => g.name)));
}
