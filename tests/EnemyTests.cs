/*
 * Checks the enemy scripts by building small scenes with SceneTest's helpers, advancing game time
 * with Run and delivering contacts through SendMessage, because the stub engine has no physics of
 * its own. Each test then asserts on the enemies' fields and on static state they share with the
 * hero, such as PlatformerCharacter2D.Vie, attaque and Ennemy.AttackState. The tests set these
 * statics directly, just before the step that reads them. Removal is checked by comparing with
 * null, which the stub's == makes true once an object is destroyed.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.AI;
using UnityStandardAssets.Copy._2D;
using Xunit;
using Object = UnityEngine.Object;

public class EnemyTests : SceneTest
{
    /// <summary>
    /// Select keeps the order of the field names, so each bar sequence in the asserts runs from the
    /// first name to the last.
    /// </summary>
    static GameObject[] Bars(object script, params string[] fields) => fields.Select(field => Place(script, field)).ToArray();

    [Fact]
    public void TheMeleeEnemyChasesAttacksTakesHitsAndDropsManaAndAGhostOnDeath()
    {
        var hero = Hero();
        var sword = Tagged("Sword", "EPEE");
        var enemy = Enemy(new Vector3(10, 5, 0));
        var bars = Bars(enemy, "HealthBar100", "HealthBar75", "HealthBar50", "HealthBar25");
        Run(Frame);
        Assert.True(enemy.transform.position.x < 10 && enemy.GetComponent<Animator>().GetBool("course"));
        Assert.Equal(-1f, enemy.transform.forward.z, 4); // flipped to face the hero below and to the left
        PlatformerCharacter2D.attaque = 1;
        Hit(enemy.gameObject, sword);
        Hit(enemy.gameObject, sword);
        PlatformerCharacter2D.INVISIBILITY = 1;
        Hit(enemy.gameObject, sword);
        // Three sword hits, two with attaque set and one with INVISIBILITY also set, are expected
        // to leave HPENNEMY at 60.
        Assert.Equal(60, enemy.HPENNEMY);
        enemy.gameObject.SendMessage("OnTriggerEnter2D", Tagged("Boule", "BOULEMORT"));
        // The BOULEMORT trigger alone takes 25 more, from 60 to 35.
        Assert.Equal(35, enemy.HPENNEMY);
        Run(Frame);
        // At 35 the bars for 100 and 75 are gone and those for 50 and 25 stay, the same marks
        // HealthBarPiecesGoOnceTheSharedHealthIsBelowTheirMark checks.
        Assert.Equal(new[] { true, true, false, false }, bars.Select(b => b == null));
        Assert.Equal(0, Count("Boule"));
        // Placed next to the hero, the enemy is expected to set the shared Ennemy.AttackState to 1
        // within one frame.
        enemy.transform.position = new Vector3(1.5f, 0, 0);
        Run(Frame);
        Assert.Equal(1, Ennemy.AttackState);
        enemy.gameObject.SendMessage("OnCollisionEnter2D", new Collision2D(Tagged("Piege", "PIEGES").gameObject));
        Run(Frame);
        Assert.All(bars, b => Assert.True(b == null));
        // Counting from the frame after the PIEGES contact, the body is still there 3 - Frame
        // later and gone one Frame after that, so removal is expected three seconds on. The stub's
        // small early margin on due Destroys keeps float sums of frame lengths from missing that
        // frame.
        Run(3 - Frame);
        Assert.True(enemy != null && Count("Mana(Clone)") == 0);
        Run(Frame);
        Assert.True(enemy == null);
        // One mana clone and exactly one ghost, from either Fantome1 or Fantome2, are expected
        // once the body is gone.
        Assert.Equal((1, 1), (Count("Mana(Clone)"), Count("Fantome1(Clone)") + Count("Fantome2(Clone)")));

        var struck = Enemy(new Vector3(30, 0, 0));
        var fallen = Enemy(new Vector3(30, 0, 0));
        Run(Frame);
        // With Sattaque set, a collision with the hero's object is expected to kill one enemy, and
        // a MORT contact kills the other.
        PlatformerCharacter2D.Sattaque = 1;
        struck.gameObject.SendMessage("OnCollisionEnter2D", new Collision2D(hero.gameObject));
        fallen.gameObject.SendMessage("OnCollisionEnter2D", new Collision2D(Tagged("Vide", "MORT").gameObject));
        Run(Frame);
        Assert.True(struck == null && fallen == null);
        // The counts cover the whole scene, including clones left by the first enemy.
        Assert.Equal((2, 1), (Count("Mana(Clone)"), Count("Sang(Clone)")));
    }

    [Fact]
    public void TheEnemyWeaponHurtsTheHeroOnEntryWhileTheEnemyAttacks()
    {
        var hero = Hero();
        var weapon = new GameObject("Arme").AddComponent<Dégathero>().gameObject;
        Run(Frame);
        Ennemy.DegatRecuHero = 10;
        Ennemy.AttackState = 1;
        Hit(weapon, hero);
        Ennemy.AttackState = 0;
        Hit(weapon, hero);
        // 90 is one loss of DegatRecuHero, 10, from 100. Only the entry made while AttackState is
        // 1 is expected to hurt.
        Assert.Equal(90, PlatformerCharacter2D.Vie);
    }

    [Fact]
    public void TheArcherShootsArrowsAtTheHeroBacksAwayAndDiesToAnAttackingHero()
    {
        var hero = Hero();
        Tagged("Corps", "CORPSHERO");
        var archer = Archer(new Vector3(10, 0, 0));
        // Fleche is the prefab the archer clones for each arrow. Its Rigidbody2D lets the stub
        // move each clone by its velocity.
        archer.Fleche = Prefab("Fleche");
        archer.Fleche.AddComponent<Rigidbody2D>();
        archer.Fleche.AddComponent<FLECHE>();
        archer.FlecheEMPLACEMENT = archer.transform;
        archer.pipeVelocityG = new Vector3(4, 0, 0);
        Run(Frame);
        archer.gameObject.SendMessage("OnTriggerEnter2D", Tagged("Zone", "OKTIR"));
        // No arrow exists one Frame short of a second after OKTIR, and one exists a Frame later,
        // so the first shot is expected at one second.
        Run(1 - Frame);
        Assert.Empty(Object.FindObjectsOfType<FLECHE>());
        Run(Frame);
        var arrow = Assert.Single(Object.FindObjectsOfType<FLECHE>());
        Assert.True(archer.transform.position.x < 10);
        float shotFrom = arrow.transform.position.x;
        Run(2 * Frame);
        // The arrow is expected to travel toward the hero, who is to the left of where it was
        // shot.
        Assert.True(arrow.transform.position.x < shotFrom);
        Run(Frame);
        Assert.True(arrow.transform.position.x < 1); // its heading keeps turning to the hero
        Hit(arrow.gameObject, hero);
        // 80 means one arrow hit costs 20 from a full 100.
        Assert.Equal(80, PlatformerCharacter2D.Vie);
        Run(1.125f);
        // Exactly one arrow is expected 1.125 seconds later, so the arrow that hit the hero is
        // already gone.
        var next = Assert.Single(Object.FindObjectsOfType<FLECHE>());
        // A wall with no tag is expected to remove the arrow too.
        next.gameObject.SendMessage("OnCollisionEnter2D", new Collision2D(new GameObject("Mur")));
        Run(Frame);
        Assert.True(next == null);

        archer.transform.position = new Vector3(3, 0, 0);
        Run(Frame);
        // At x 3 the archer is expected to take velocity x 4, the pipeVelocityG set above.
        Assert.Equal(4f, archer.GetComponent<Rigidbody2D>().velocity.x);
        PlatformerCharacter2D.attaque = 1;
        archer.gameObject.SendMessage("OnCollisionEnter2D", new Collision2D(hero.gameObject));
        Run(Frame);
        // With attaque set, one collision with the hero is expected to leave HPENNEMY at 75.
        Assert.Equal(75, archer.HPENNEMY);
        Run(3 * Frame + 3);
        Assert.True(archer == null);
        Assert.Equal(1, Count("Mana(Clone)"));
    }

    [Fact]
    public void TheOrcBossChasesAttacksLosesToTheSwordAndIsRemovedAfterDeath()
    {
        Hero();
        var sword = Tagged("Sword", "EPEE");
        var boss = Body("Orc", new Vector3(10, 0, 0)).AddComponent<BOSSORC>();
        boss.vit = 1;
        var bars = Bars(boss, "HP100", "HP75", "HP50", "HP25");
        var animator = boss.GetComponent<Animator>();
        Run(Frame);
        // vie is expected to be 125 after the first frame.
        Assert.Equal(125, boss.vie);
        Assert.True(boss.transform.position.x < 10 && animator.GetBool("course"));
        boss.transform.position = new Vector3(20, 0, 0);
        Run(Frame);
        // At x 20 the boss neither moves nor runs, so it is expected to chase only within some
        // range of the hero.
        Assert.True(boss.transform.position.x == 20 && !animator.GetBool("course"));
        boss.transform.position = new Vector3(3, 0, 0);
        Run(Frame);
        Assert.True(animator.GetBool("Atk"));
        Ennemy.DegatRecuEnnemy = 20;
        PlatformerCharacter2D.attaque = 1;
        // With DegatRecuEnnemy 20 and attaque set, three hits are expected to remove only the
        // HP100 bar, and four more to remove all four bars.
        for (int i = 0; i < 3; i++) Hit(boss.gameObject, sword);
        Run(Frame);
        Assert.Equal(new[] { true, false, false, false }, bars.Select(b => b == null));
        for (int i = 0; i < 4; i++) Hit(boss.gameObject, sword);
        Run(Frame);
        Assert.All(bars, b => Assert.True(b == null));
        // The boss is expected to be removed three seconds after its bars go.
        Run(3);
        Assert.True(boss == null);
    }

    [Fact]
    public void TheRangedBossFiresSevenShotsBacksAwayAndHidesTheDoorOnDeath()
    {
        Hero();
        var boss = Body("Boss", new Vector3(4, 0, 0)).AddComponent<Boss1>();
        boss.pipeVelocityG = new Vector3(3, 0, 0);
        for (int i = 1; i <= 7; i++)
        {
            // Gives TIR1 to TIR7 a prefab named Shot1 to Shot7, and gives each matching
            // EMPLACEMENT field the boss's own transform.
            Set(boss, "TIR" + i, Prefab("Shot" + i));
            Set(boss, $"TIR{i}EMPLACEMENT", boss.transform);
        }
        var door = Place(boss, "PorteFin");
        Run(Frame + 1);
        Assert.Equal(100, boss.vie);
        // One clone of each of the seven shots is expected after Frame + 1 seconds, and two of
        // each 1.25 seconds later.
        Assert.All(Enumerable.Range(1, 7), i => Assert.Equal(1, Count($"Shot{i}(Clone)")));
        Run(1.25f);
        Assert.All(Enumerable.Range(1, 7), i => Assert.Equal(2, Count($"Shot{i}(Clone)")));
        boss.transform.position = new Vector3(2, 0, 0);
        Run(Frame);
        // At x 2 the boss is expected to back away with velocity x 3, the pipeVelocityG set above.
        Assert.Equal(3f, boss.GetComponent<Rigidbody2D>().velocity.x);
        Ennemy.DegatRecuEnnemy = 20;
        PlatformerCharacter2D.attaque = 1;
        var sword = Tagged("Sword", "EPEE");
        for (int i = 0; i < 5; i++) Hit(boss.gameObject, sword);
        Run(Frame);
        // 100 vie and five hits of DegatRecuEnnemy 20 are expected to kill it and deactivate
        // PorteFin.
        Assert.False(door.activeSelf);
        Run(3);
        Assert.True(boss == null);
    }

    [Fact]
    public void HealthBarPiecesGoOnceTheSharedHealthIsBelowTheirMark()
    {
        var pieces = new Component[]
        {
            new GameObject("100").AddComponent<HealthBelow100Remover>(), new GameObject("75").AddComponent<HealthBelow75Remover>(),
            new GameObject("50").AddComponent<HealthBelow50Remover>(), new GameObject("25").AddComponent<HealthBelow25Remover>(),
        };
        Ennemy.currentHealth = 50;
        Run(Frame);
        // At exactly 50 the piece for 50 stays, because it goes only below its mark.
        Assert.Equal(new[] { true, true, false, false }, pieces.Select(p => p == null));
        // 24 is below 25, so every piece is expected to go.
        Ennemy.currentHealth = 24;
        Run(Frame);
        Assert.All(pieces, p => Assert.True(p == null));
    }

    [Fact]
    public void ChasersHeadForTheirTargetLoseARandomAmountPerHitAndGo()
    {
        var blue = Tagged("Bleu", "BLEU").gameObject;
        var red = Tagged("Rouge", "ROUGE").gameObject;
        var blueChaser = At("BlueChaser", new Vector3(10, 0, 0)).AddComponent<BlueTargetChaser>();
        var redChaser = At("RedChaser", new Vector3(0, 10, 0)).AddComponent<RedTargetChaser>();
        blueChaser.gameObject.AddComponent<Rigidbody>();
        redChaser.gameObject.AddComponent<Rigidbody>();
        var follower = At("Follower", new Vector3(0, 0, 10));
        follower.AddComponent<NavMeshAgent>();
        follower.AddComponent<PlayerFollower>();
        Run(2 * Frame);
        // In two frames each chaser is expected to have moved 2.5 units toward its tagged target,
        // and the follower toward its own.
        Assert.Equal((7.5f, 7.5f), (blueChaser.transform.position.x, redChaser.transform.position.y));
        Assert.True(follower.transform.position.z < 10);
        // The drawn Lotterie values are expected to lie from 0 to 29.
        Assert.InRange(blueChaser.Lotterie1, 0, 29);
        Assert.InRange(redChaser.Lotterie2, 0, 29);
        // With Lotterie set to 50, one hit is expected to leave each chaser and a second to remove
        // it.
        blueChaser.Lotterie1 = redChaser.Lotterie2 = 50;
        blueChaser.gameObject.SendMessage("OnCollisionEnter", new Collision(blue));
        redChaser.gameObject.SendMessage("OnCollisionEnter", new Collision(red));
        Run(Frame);
        Assert.True(blueChaser != null && redChaser != null);
        blueChaser.gameObject.SendMessage("OnCollisionEnter", new Collision(blue));
        redChaser.gameObject.SendMessage("OnCollisionEnter", new Collision(red));
        Run(Frame);
        Assert.True(blueChaser == null && redChaser == null);
    }
}
