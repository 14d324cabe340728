/*
 * Tests the menu scripts by driving their public methods and checking the scene that becomes
 * active, the saved PlayerPrefs, which marker objects are shown, the time scale and what is
 * printed to the console. Most scripts keep static state, such as the Achievement flags, the
 * ChoixCapacity picks and Switchcamera.whichCamera, so each test sets that state before it acts
 * and relies on the SceneTest constructor to reset the rest. Marker objects are placed into the
 * scripts' public fields by name, and Run advances frames so that per-frame code shows or hides
 * them.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityStandardAssets.Copy._2D;
using Xunit;

public class MenuTests : SceneTest
{
    /// <summary>
    /// Sets every public field of Achievement to value through reflection, with a null target, so
    /// the fields are written as statics.
    /// </summary>
    static void SetFlags(int value)
    {
        foreach (var flag in typeof(Achievement).GetFields()) flag.SetValue(null, value);
    }

    static string ActiveScene => SceneManager.GetActiveScene().name;

    [Fact]
    public void TheMainMenuLoadsASceneOpensTheStoreAndQuits()
    {
        var menu = new GameObject("Menu").AddComponent<MENU>();
        // Works with the captured console output from Printed: the store link and the quit call
        // are checked by what they print, not by any return value.
        menu.chargerNiveau("Niveau1");
        Assert.Equal("Niveau1", ActiveScene);
        Assert.Contains("https://play.google.com/store/apps/details", Printed(menu.ouvrirSite));
        Assert.Contains("Application.Quit", Printed(menu.quitterJeu));
    }

    [Fact]
    public void LevelSelectLoadsOnceTheEightStarsAreWonAndWorldTwoAlways()
    {
        var button = new GameObject("Button").AddComponent<AchievementButton>();
        SetFlags(1);
        button.chargerNiveau("M1N9");
        Assert.Equal("M1N9", ActiveScene);
        // With every flag back at 0 the world-two load still succeeds, so chargerNiveauM2 is
        // checked as not gated by the stars.
        SetFlags(0);
        button.chargerNiveauM2("M2N1");
        Assert.Equal("M2N1", ActiveScene);
    }

    [Fact]
    public void LevelSelectLoadsNothingWhileOneOfTheEightFlagsIsZero()
    {
        var button = new GameObject("Button").AddComponent<AchievementButton>();
        // Each pass zeroes exactly one of M1N1 to M1N8, e.g. level 3 clears M1N3, and first
        // reloads Menu so any load of M1N9 would change the active scene.
        for (int level = 1; level <= 8; level++)
        {
            SceneManager.LoadScene("Menu");
            SetFlags(1);
            typeof(Achievement).GetField("M1N" + level).SetValue(null, 0);
            button.chargerNiveau("M1N9");
            Assert.Equal("Menu", ActiveScene);
        }
    }

    [Fact]
    public void EachStarShowsExactlyWhileItsFlagIsOne()
    {
        var display = new GameObject("Stars").AddComponent<AchievementStar>();
        var flags = typeof(Achievement).GetFields();
        // Maps each flag name to a star field from its second and fourth characters, e.g. "M1N9"
        // gives "World1Level9Star"; this assumes single-digit world and level names.
        var stars = flags.Select(f => Place(display, $"World{f.Name[1]}Level{f.Name[3]}Star")).ToArray();
        for (int round = 0; round < 3; round++)
        {
            // Over the three rounds (i + round) % 3 gives each flag 0, 1 and 2 once; for i = 0
            // that is 0, 1, 2. So each star must show for 1 and hide for both 0 and 2.
            for (int i = 0; i < flags.Length; i++) flags[i].SetValue(null, (i + round) % 3);
            Run(Frame);
            for (int i = 0; i < flags.Length; i++) Assert.Equal((i + round) % 3 == 1, stars[i].activeSelf);
        }
    }

    /// <summary>
    /// Builds the TOUR renderer and a Change script holding three materials named after their
    /// colours, so tests can compare the result by reference or by name.
    /// </summary>
    static Renderer Tower(out Change change)
    {
        var tower = new GameObject("TOUR").AddComponent<Renderer>();
        change = new GameObject("Change").AddComponent<Change>();
        change.TOUR = tower.gameObject;
        change.Bleu = new Material { name = "Bleu" };
        change.Rouge = new Material { name = "Rouge" };
        change.Vert = new Material { name = "Vert" };
        return tower;
    }

    [Fact]
    public void AColourButtonIsSavedAndTheTowerTakesItsMaterial()
    {
        var buttons = new GameObject("Choix").AddComponent<Choix>();
        buttons.VERT();
        buttons.ROUGE();
        // VERT then ROUGE leaves only rouge at 1, so choosing a colour clears the other two; the
        // tuple order is bleu, rouge, vert.
        Assert.Equal((0, 1, 0), (PlayerPrefs.GetInt("bleu"), PlayerPrefs.GetInt("rouge"), PlayerPrefs.GetInt("vert")));
        // The tower is built after the prefs are saved and Level is loaded, so one frame lets
        // Change apply the saved colour.
        SceneManager.LoadScene("Level");
        var tower = Tower(out var change);
        Run(Frame);
        Assert.Same(change.Rouge, tower.material);
    }

    [Fact]
    public void GreenWinsOverRedAndRedOverBlue()
    {
        // Covers priority when several flags are set: blue with red gives red, and green beats red
        // with or without blue.
        foreach (var (bleu, rouge, vert, colour) in new[] { (1, 1, 0, "Rouge"), (1, 1, 1, "Vert"), (0, 1, 1, "Vert") })
        {
            SceneManager.LoadScene("Level");
            PlayerPrefs.SetInt("bleu", bleu);
            PlayerPrefs.SetInt("rouge", rouge);
            PlayerPrefs.SetInt("vert", vert);
            var tower = Tower(out _);
            Run(Frame);
            Assert.Equal(colour, tower.material.name);
        }
    }

    [Fact]
    public void AtMostTwoAbilitiesAreChosenSavedAndMarked()
    {
        var menu = new GameObject("Capacites").AddComponent<ChoixCapacity>();
        var markers = new[] { "SATKOK", "SJUMPOK", "SINVIOK", "STIMEOK" }.Select(name => Place(menu, name)).ToArray();
        Run(Frame);
        menu.Superattack();
        menu.SuperSAUT();
        menu.Invisility();
        // The third pick, Invisility, is refused because Total has already reached 2.
        Assert.Equal((1, 1, 0, 2), (ChoixCapacity.SATK, ChoixCapacity.SJUMP, ChoixCapacity.SINVI, menu.Total));
        // Pressing Superattack again unpicks it and frees a slot, which Ralenti then takes.
        menu.Superattack();
        menu.Ralenti();
        // saved is a lazy query, so every enumeration re-reads PlayerPrefs; the check after the
        // reset below reuses it to get fresh values.
        var saved = new[] { "SATK", "SJUMP", "SINVI", "STIME", "Total" }.Select(PlayerPrefs.GetInt);
        Assert.Equal(new[] { 0, 1, 0, 1, 2 }, saved);
        Run(Frame);
        Assert.Equal(new[] { false, true, false, true }, markers.Select(m => m.activeSelf));
        // With the second camera active, every marker is hidden whatever was chosen.
        Switchcamera.whichCamera = 2;
        Run(Frame);
        Assert.All(markers, m => Assert.False(m.activeSelf));
        menu.total();
        Assert.Equal((0, 0, 0, 0), (menu.Total, PlayerPrefs.GetInt("Total"), ChoixCapacity.SJUMP, PlayerPrefs.GetInt("SJUMP")));
        // After the reset Superattack and Invisility fill both slots, so SuperSAUT is refused,
        // giving 1, 0, 1, 0, 2.
        menu.Superattack();
        menu.Invisility();
        menu.SuperSAUT();
        Assert.Equal(new[] { 1, 0, 1, 0, 2 }, saved);
    }

    [Fact]
    public void EnglishIsTheDefaultAndOneLanguageAtATimeIsSavedAndShown()
    {
        var menu = new GameObject("Langue").AddComponent<ChoixLangue>();
        var frenchOk = Place(menu, "FrançaisOK");
        var englishOk = Place(menu, "AnglaisOK");
        var english = new GameObject("English").AddComponent<EnglishLanguageObject>();
        var french = new GameObject("French").AddComponent<FrenchLanguageObject>();
        Run(2 * Frame);
        // french == null uses Unity's equality for destroyed objects, so this checks that the
        // French object was destroyed while English is the default.
        Assert.True(englishOk.activeSelf && !frenchOk.activeSelf && french == null && english != null);
        Assert.Equal(1, PlayerPrefs.GetInt("Anglais"));
        // A single FRANCE press leaves the static Français at 0; the saved choice is checked only
        // after the ANGLETERRE then FRANCE sequence.
        menu.FRANCE();
        Assert.Equal(0, ChoixLangue.Français);
        menu.ANGLETERRE();
        menu.FRANCE();
        Assert.Equal((1, 0, 1), (PlayerPrefs.GetInt("Français"), PlayerPrefs.GetInt("Anglais"), PlayerPrefs.GetInt("Choisi")));
        Run(Frame);
        Assert.True(frenchOk.activeSelf && !englishOk.activeSelf && english == null);
    }

    [Fact]
    public void PauseAndSlowMotionToggleTheTimeScale()
    {
        var buttons = new GameObject("Pause").AddComponent<Paused>();
        var scales = new List<float>();
        // Each button toggles: PAUSE goes 0 then back to 1, and RALENTI goes 0.5 then back to 1.
        foreach (var press in new System.Action[] { buttons.PAUSE, buttons.PAUSE, buttons.RALENTI, buttons.RALENTI })
        {
            press();
            scales.Add(Time.timeScale);
        }
        Assert.Equal(new[] { 0f, 1f, 0.5f, 1f }, scales);
    }

    [Fact]
    public void TheCameraSwitchFreezesTimeHidesTheButtonsAndShowsTheMarkers()
    {
        Hero();
        var enemy = Enemy(new Vector3(30, 0, 0));
        var archer = Archer(new Vector3(30, 0, 0));
        var switcher = new GameObject("Switchcamera").AddComponent<Switchcamera>();
        switcher.camera1 = new GameObject("Camera1").AddComponent<Camera>();
        switcher.camera2 = new GameObject("Camera2").AddComponent<Camera>();
        var buttons = Enumerable.Range(1, 5).Select(i => Place(switcher, "bouton" + i)).ToArray();
        Run(Frame);
        // whichCamera starts at 1 from the base constructor, so the first switch goes to camera 2
        // (second is true) and the next one returns to camera 1.
        foreach (bool second in new[] { true, false })
        {
            switcher.CameraChange();
            Run(Frame);
            Assert.Equal(second ? 0f : 1f, Time.timeScale);
            Assert.All(buttons, b => Assert.Equal(!second, b.activeSelf));
            Assert.Equal((!second, second), (switcher.camera1.enabled, switcher.camera2.enabled));
            Assert.Equal((second, second), (enemy.Situation.activeSelf, archer.Situation.activeSelf));
        }
    }

    [Fact]
    public void AnAdShowsOnDemandAndAtStartOnThirtyOfNinetyNineRolls()
    {
        var ads = new GameObject("Pub").AddComponent<SIMPLEPUB>();
        Assert.Contains("Advertisement.Show", Printed(ads.ShowAd));
        var outcomes = new HashSet<bool>();
        // Each roll has a 30 in 99 chance of showing the ad, so both outcomes almost surely appear
        // well before the 200-roll cap ends the loop.
        for (int i = 0; i < 200 && outcomes.Count < 2; i++)
        {
            // Reloading Pub before each roll lets every new SIMPLEPUB draw its own Lott at start.
            SceneManager.LoadScene("Pub");
            var roll = new GameObject("Pub").AddComponent<SIMPLEPUB>();
            bool shown = Printed(() => Run(Frame)).Contains("Advertisement.Show");
            Assert.InRange(roll.Lott, 1, 99);
            Assert.Equal(roll.Lott <= 30, shown);
            outcomes.Add(shown);
        }
        Assert.Equal(2, outcomes.Count);
    }
}
