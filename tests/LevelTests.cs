/*
 * Checks level objects, traps, shots and the follow camera in the stub engine. Each test builds
 * its objects, sets their public fields, advances game time with Run and delivers contacts through
 * SendMessage. The asserts read positions, active flags, removal (a destroyed object compares
 * equal to null in the stub), clone counts and the hero's shared Vie. Printed is used where the
 * only sign of an effect is the line the stub writes for a sound.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityStandardAssets.Copy._2D;
using Xunit;

public class LevelTests : SceneTest
{
    [Fact]
    public void ShotsAndTrapsHurtTheHeroBounceBreakToggleAndGo()
    {
        var hero = Hero();
        var floor = Tagged("Sol", "SOL").gameObject;
        var canon = new GameObject("Canon").AddComponent<Canon>();
        canon.Balle = Prefab("Balle");
        // Each Balle the canon clones carries degats 7, which is why Vie later goes from 75 to 68.
        canon.Balle.AddComponent<Balle>().degats = 7;
        canon.BalleEMPLACEMENT = canon.transform;
        canon.temps = 2;
        var shot = Body("Tir", new Vector3(0, 0, 0)).AddComponent<TIRprojectile>();
        shot.pipeVelocity = new Vector3(-8, 0, 0);
        shot.TIR = new AudioClip { name = "tir" };
        var ball = new GameObject("Rebond").AddComponent<Ballerebond>();
        ball.max = 2;
        var trap = new GameObject("Piege").AddComponent<Piegesdestruction>();
        trap.temps = 1;
        var spikes = new GameObject("Modepique").AddComponent<modepique>();
        spikes.pique = new GameObject("Pique");
        spikes.pique.SetActive(false);
        spikes.temps = 1;
        var fall = new GameObject("Chute").AddComponent<mortsol>();
        var pipe = Body("Pipe", new Vector3(0, 0, 0)).AddComponent<Pipescript>();
        pipe.pipeVelocity = new Vector3(0, 2, 0);
        var ghost = Body("Fantome", new Vector3(0, 0, 0)).AddComponent<fantomedeplacement>();
        ghost.pipeVelocity = new Vector3(1, 0, 0);
        ghost.delay = 2;
        var timed = new GameObject("Temps").AddComponent<tdestruct>();
        timed.delay = 2;

        // The stub's PlayOneShot writes the clip's name, so tir in the printed text shows the shot
        // played its sound in the first frame.
        Assert.Contains("tir", Printed(() => Run(Frame)));
        // -1 is one Frame of the -8 velocity. The stub runs Start before the move step, so a
        // velocity set in Awake or Start already moves the shot in the first frame.
        Assert.Equal(-1f, shot.transform.position.x);
        Assert.Equal((2f, 1f), (pipe.GetComponent<Rigidbody2D>().velocity.y, ghost.GetComponent<Rigidbody2D>().velocity.x));
        Hit(shot.gameObject, hero);
        // One shot hit is expected to take Vie from 100 to 75.
        Assert.Equal(75, PlatformerCharacter2D.Vie);
        ball.gameObject.SendMessage("OnCollisionEnter2D", new Collision2D(floor));
        trap.gameObject.SendMessage("OnCollisionEnter2D", new Collision2D(hero.gameObject));
        fall.gameObject.SendMessage("OnCollisionEnter2D", new Collision2D(Tagged("Vide", "MORT").gameObject));
        Run(0.5f);
        // After 0.5 s the shot and the mortsol that touched MORT are gone, the ball with max 2 has
        // survived its first floor bounce, and the spikes are off.
        Assert.True(shot == null && fall == null && ball != null && trap != null && !spikes.pique.activeSelf);
        ball.gameObject.SendMessage("OnCollisionEnter2D", new Collision2D(floor));
        Run(0.5f);
        // At 1 s the second bounce has removed the ball, the trap with temps 1 has gone after the
        // hero's touch, the spikes are on and one Balle clone exists.
        Assert.True(ball == null && trap == null && spikes.pique.activeSelf && Count("Balle(Clone)") == 1);
        foreach (var balle in Object.FindObjectsOfType<Balle>()) Hit(balle.gameObject, hero);
        Assert.Equal(68, PlatformerCharacter2D.Vie);
        Run(1);
        // At 2 s the ghost and the tdestruct, both with delay 2, are gone, the spikes are off
        // again and the Balle clone is gone.
        Assert.True(ghost == null && timed == null && !spikes.pique.activeSelf && Count("Balle(Clone)") == 0);
        Run(1);
        var second = Assert.Single(Object.FindObjectsOfType<Balle>());
        Hit(second.gameObject, Tagged("Sol2", "SOL"));
        Run(Frame);
        // Touching SOL is expected to remove the Balle without hurting the hero.
        Assert.Equal((0, 68), (Count("Balle(Clone)"), PlatformerCharacter2D.Vie));
    }

    [Fact]
    public void LevelObjectsGiveCoinsOnceShuttleOpenDoorsAndSpawnEnemies()
    {
        var places = new HashSet<float>();
        // Reloads up to 100 times until both spawn places have been seen. If each spawn picks En1
        // or En2 with equal chance, all 100 tries showing one place has a chance of 2 to the power
        // -99.
        for (int i = 0; i < 100 && places.Count < 2; i++)
        {
            SceneManager.LoadScene("Level");
            var spawner = new GameObject("Hasard").AddComponent<Instantennemyhasard>();
            spawner.Ennemy1 = Prefab("Spawned");
            spawner.En1 = At("En1", new Vector3(1, 0, 0)).transform;
            spawner.En2 = At("En2", new Vector3(2, 0, 0)).transform;
            Run(Frame);
            // The stub's LoadScene empties the scene on each try, so exactly one Spawned clone is
            // expected, at x 1 or 2 from En1 or En2.
            places.Add(Assert.Single(Object.FindObjectsOfType<GameObject>(), g => g.name == "Spawned(Clone)").transform.position.x);
        }
        Assert.Equal(new HashSet<float> { 1, 2 }, places);

        var hero = Hero();
        var chest = new GameObject("Chest").AddComponent<Chest>();
        chest.PIECES = Prefab("Coins");
        chest.PIECES.AddComponent<AudioSource>();
        chest.PIECES.AddComponent<Soncoins>().coins = new AudioClip { name = "coins" };
        chest.PIECESEMPLACEMENT = chest.transform;
        var markerA = At("A", new Vector3(0, 5, 0)).AddComponent<Collider2D>();
        var markerB = At("B", new Vector3(4, 5, 0)).AddComponent<Collider2D>();
        var platform = At("Plateforme", new Vector3(2, 5, 0)).AddComponent<DeplacementPlateforme>();
        var light = At("Lumiere", new Vector3(2, 5, 0)).AddComponent<Lumierefind>();
        platform.PLACEA = light.PLACEA = markerA.gameObject;
        platform.PLACEB = light.PLACEB = markerB.gameObject;
        platform.vit = light.vit = 2;
        light.Ennemy1 = Prefab("Ennemy1");
        light.Ennemy2 = Prefab("Ennemy2");
        light.En1 = markerA.transform;
        light.En2 = markerB.transform;
        var door = new GameObject("Porte").AddComponent<ouvertfermer>();
        door.fermerobj = new GameObject("Fermer");
        door.detruitobjet = new GameObject("Mur");
        var balls = new GameObject("Balles").AddComponent<Instantiateballerebond>();
        balls.Porte = new GameObject("PorteBalles");
        new GameObject("Sang").AddComponent<gicler>();

        Run(Frame);
        string sound = Printed(() =>
        {
            chest.gameObject.SendMessage("OnTriggerEnter2D", hero);
            Run(Frame);
            chest.gameObject.SendMessage("OnTriggerEnter2D", hero);
            Run(Frame);
        });
        // Two entries are expected to give a single Coins clone, the coins sound and the chest's
        // removal.
        Assert.True(chest == null && Count("Coins(Clone)") == 1 && sound.Contains("coins"));

        platform.gameObject.SendMessage("OnTriggerEnter2D", markerA);
        Run(1);
        // At speed 2 the platform that touched A has gone from x 2 to 4 in one second, while the
        // light has gone from 2 to A at 0.
        Assert.Equal((4f, 0f), (platform.transform.position.x, light.transform.position.x));
        Assert.False(balls.Porte.activeSelf);
        platform.gameObject.SendMessage("OnTriggerEnter2D", markerB);
        light.gameObject.SendMessage("OnTriggerEnter2D", markerA);
        Run(0.5f);
        // In 0.5 s at speed 2 each one turns back a unit: the platform from 4 to 3 after B, the
        // light from 0 to 1 after A.
        Assert.Equal((3f, 1f), (platform.transform.position.x, light.transform.position.x));
        light.gameObject.SendMessage("OnTriggerEnter2D", hero);
        Run(1.25f - Frame);
        Assert.True(light != null);
        Run(Frame);
        // The light is expected to go exactly 1.25 s after the hero enters it, leaving one clone
        // of each enemy prefab.
        Assert.True(light == null && Count("Ennemy1(Clone)") == 1 && Count("Ennemy2(Clone)") == 1);

        door.gameObject.SendMessage("OnTriggerEnter2D", hero);
        Assert.False(door.fermerobj.activeSelf);
        door.gameObject.SendMessage("OnTriggerExit2D", hero);
        Assert.True(door.fermerobj.activeSelf && door.detruitobjet.activeSelf);
        door.gameObject.SendMessage("OnTriggerEnter2D", hero);
        // Entering hides Fermer and leaving shows it again with Mur still shown. The next entry is
        // expected to hide both.
        Assert.False(door.fermerobj.activeSelf || door.detruitobjet.activeSelf);
    }

    [Fact]
    public void TheFollowCameraKeepsItsOffsetToThePlayer()
    {
        var hero = Hero();
        var follow = At("Camera", new Vector3(1, 2, -10)).AddComponent<camera>();
        follow.player = hero.gameObject;
        Run(Frame);
        hero.transform.position = new Vector3(5, 1, 0);
        Run(Frame);
        // The camera is expected to sit at the hero's new position (5, 1, 0) plus (1, 2, -10).
        Assert.Equal(new Vector3(6, 3, -10), follow.transform.position);
    }
}
