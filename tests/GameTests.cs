/*
 * Checks the game through the same scene builders and command handling that the console host uses.
 * Each test opens a scene and may change inspector fields before the first frame. It then advances
 * the scene with Engine.Run, Press or Program.Play. Results are read from the text screen, from
 * tagged objects and from script fields. RunUntil caps every wait at 3600 frames, which is a
 * minute at the fixed deltaTime of 1/60, and fails the test when the condition never holds.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine's stand-in keeps one current scene, so the tests take turns.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests
{
    // A scene made by the start's own builder; a test may set inspector values before the first frame.
    private static void Open(string scene)
    {
        // Register comes first because Load finds the builder by name. Repeating it only replaces
        // the same dictionary entries, and Load clears whatever the previous test left behind.
        Program.Register();
        Engine.Load(scene);
    }

    private static T Camera<T>()
    {
        return GameObject.FindWithTag("MainCamera").GetComponent<T>();
    }

    private static T Player<T>()
    {
        // Searches the player and then its children depth first, which is how the hat, top, bottom
        // and miss-box scripts are reached.
        return GameObject.FindWithTag("Player").GetComponentInChildren<T>();
    }

    private static void RunUntil(Func<bool> done)
    {
        // The condition is checked before each frame, so a wait that already holds costs no
        // frames.
        for (int frame = 0; frame < 3600 && !done(); frame++)
        {
            Engine.Run(1);
        }
        Assert.True(done());
    }

    private static void Press(KeyCode key)
    {
        Engine.Press(key);
        // Run clears the pressed keys after this frame, so each call is exactly one key-down.
        Engine.Run(1);
    }

    [Fact]
    public void MenuButtonsOpenHelpCreditsAndTheGame()
    {
        Open("MainMenu");
        Program.Play("help");
        // Help is a template, so only its copy appears, under the (Clone) name.
        Assert.Contains("Help(Clone): Help", Engine.Render());
        Program.Play("close");
        Assert.DoesNotContain("Help", Engine.Render());
        Program.Play("help");
        Assert.Contains("Help(Clone): Help", Engine.Render());
        Program.Play("credits");
        Assert.Equal("CreditsScene", Engine.scene);
        Program.Play("click");
        Assert.Equal("MainMenu", Engine.scene);
        Program.Play("play");
        Assert.Equal("GameScene", Engine.scene);
    }

    [Fact]
    public void TilesScrollLeftAndLoopWithoutAGap()
    {
        Open("GameScene");
        foreach (int frames in new[] { 1, 500 })
        {
            Engine.Run(frames);
            AssertLoop("Background", 19.32f, t => (int)t.GetComponent<BackgroundScript>().type);
            AssertLoop("Foreground", 10.24f, t => (int)t.GetComponent<ForegroundScript>().type);
        }
    }

    // From left to right the tiles are LEFT, CENTER and RIGHT, one width apart, the leftmost not yet past the wrap.
    private static void AssertLoop(string tag, float width, Func<GameObject, int> slot)
    {
        GameObject[] tiles = GameObject.FindGameObjectsWithTag(tag).OrderBy(t => t.transform.position.x).ToArray();
        Assert.InRange(tiles[0].transform.position.x, -width, 0);
        // With the tiles sorted by x, index i must hold type i and sit i widths to the right of
        // the leftmost tile, within 0.01.
        for (int i = 0; i < 3; i++)
        {
            Assert.Equal(i, slot(tiles[i]));
            Assert.Equal(tiles[0].transform.position.x + i * width, tiles[i].transform.position.x, 0.01);
        }
    }

    [Fact]
    public void EnemiesComeEveryTwoSecondsUntilTheKillsRunOut()
    {
        Open("GameScene");
        EnemySpawnerScript spawner = Camera<EnemySpawnerScript>();
        HitboxManagerScript hitboxes = Camera<HitboxManagerScript>();
        RunUntil(() => GameObject.FindWithTag("Enemy") != null);
        GameObject enemy = GameObject.FindWithTag("Enemy");
        Assert.InRange(enemy.transform.position.x, 6.3f, 6.4f);
        // The enemy walks on the player's line, wearing the first entry of each of the spawner's
        // type lists.
        Assert.Equal(GameObject.FindWithTag("Player").transform.position.y, enemy.transform.position.y);
        Assert.Equal(spawner.hatTypeList[0], enemy.GetComponentInChildren<HatScript>().hatType);
        Assert.Equal(spawner.topTypeList[0], enemy.GetComponentInChildren<TopScript>().topType);
        Assert.Equal(spawner.bottomTypeList[0], enemy.GetComponentInChildren<BottomScript>().bottomType);
        Assert.Contains("Kills left: 20", Engine.Render());
        Engine.Run(121);
        // Copies are appended to the engine's object list as they are made, so index 1 is the
        // second enemy. It must trail the first by 1.2 units, give or take 0.05.
        Assert.Equal(1.2, GameObject.FindGameObjectsWithTag("Enemy")[1].transform.position.x - enemy.transform.position.x, 0.05);

        // While kills remain, the menu command leaves the game running.
        Program.Play("menu");
        Assert.Equal("GameScene", Engine.scene);
        // Each of the 20 kills is a Q press made once an enemy is inside a good or perfect hitbox,
        // and each one drops the counter by one.
        for (int left = 19; left >= 0; left--)
        {
            RunUntil(() => hitboxes.isWithinGood || hitboxes.isWithinPerfect);
            Press(KeyCode.Q);
            Assert.Contains("Kills left: " + left, Engine.Render());
        }
        // About two seconds after the last kill, no enemy remains, the button script reports the
        // end and God is drawn. The menu command now returns to MainMenu.
        Engine.Run(121);
        Assert.Empty(GameObject.FindGameObjectsWithTag("Enemy"));
        Assert.True(GameObject.FindWithTag("MainMenuButton").GetComponent<MainMenuButtonScript>().isGameEnd);
        Assert.Contains("God: God", Engine.Render());
        Program.Play("menu");
        Assert.Equal("MainMenu", Engine.scene);
    }

    [Fact]
    public void QWithAnEnemyInThePerfectHitboxTakesItsHatClean()
    {
        Open("GameScene");
        Player<HatScript>().hatType = 9;
        HitboxManagerScript hitboxes = Camera<HitboxManagerScript>();
        RunUntil(() => hitboxes.isWithinPerfect);
        GameObject enemy = hitboxes.tempEnemy;
        Press(KeyCode.Q);
        // Q takes the enemy's hat, and from the perfect hitbox the hat is not bloody. The enemy
        // has left the tagged set by the end of that frame, and the funky word is shown.
        Assert.Equal(enemy.GetComponentInChildren<HatScript>().hatType, Player<HatScript>().hatType);
        Assert.False(Player<HatScript>().isBloody);
        Assert.DoesNotContain(enemy, GameObject.FindGameObjectsWithTag("Enemy"));
        Assert.Contains("Kills left: 19", Engine.Render());
        Assert.Contains("WordImage: funkyImage", Engine.Render());
    }

    [Fact]
    public void AWithAnEnemyInAGoodHitboxTakesItsTopBloodyAndCostsFunk()
    {
        Open("GameScene");
        Player<HatScript>().hatType = 5;
        Player<TopScript>().topType = 9;
        Player<BottomScript>().bottomType = 9;
        HitboxManagerScript hitboxes = Camera<HitboxManagerScript>();
        RunUntil(() => hitboxes.isWithinGood);
        GameObject enemy = hitboxes.tempEnemy;
        // Tier 1, pattern 1: a top that matches neither the hat nor the shoes.
        enemy.GetComponentInChildren<TopScript>().topType = 1;
        Press(KeyCode.A);
        TopScript top = Player<TopScript>();
        Assert.Equal(enemy.GetComponentInChildren<TopScript>().topType, top.topType);
        Assert.True(top.isBloody);
        Assert.Contains("WordImage: badImage", Engine.Render());
        // Hat 4 and shoes 6, no tier or pattern matched, 2 for the bloody top, 5 efficiency.
        Assert.Equal(13 + top.funkValue, Player<PlayerScript>().playerFunkValue);
    }

    [Fact]
    public void APressWithNoEnemyStripsThatItemAndScoresTheOutfit()
    {
        Open("GameScene");
        Player<HatScript>().hatType = 1;
        Player<TopScript>().topType = 5;
        Player<BottomScript>().bottomType = 9;
        // One frame runs first, so the scripts have started before the key-down.
        Engine.Run(1);
        Press(KeyCode.Z);
        // With no enemy in reach, Z strips the bottom to type 0 and shows its bare sprite, the
        // miss word and the punch animation.
        Assert.Equal(0, Player<BottomScript>().bottomType);
        string screen = Engine.Render();
        Assert.Contains("Bottom: bottom0", screen);
        Assert.Contains("WordImage: missImage", screen);
        Assert.Contains("Player plays PlayerPunch", screen);
        // Hat 2 and top 4, nothing matched, 5 efficiency.
        Assert.Equal(11, Player<PlayerScript>().playerFunkValue);
    }

    [Fact]
    public void TypesPickTheSpriteFunkAndTiersAndOthersChangeNothing()
    {
        Open("GameScene");
        Player<HatScript>().hatType = 8;
        Player<TopScript>().topType = 6;
        Player<BottomScript>().bottomType = 4;
        Engine.Run(1);
        HatScript hat = Player<HatScript>();
        TopScript top = Player<TopScript>();
        BottomScript bottom = Player<BottomScript>();
        // Each type maps to a funk value, a clothes tier and a pattern tier, and the sprite name
        // is built from the two tiers. Hat 8 gives tier 3 and pattern 2, so its sprite is
        // hat3Pattern2.
        Assert.Equal((5f, 3f, 2f), (hat.funkValue, hat.clothesTier, hat.patternTier));
        Assert.Equal((5f, 2f, 3f), (top.funkValue, top.clothesTier, top.patternTier));
        Assert.Equal((3f, 2f, 1f), (bottom.funkValue, bottom.clothesTier, bottom.patternTier));
        // Type 12 matches no case, so CheckHat leaves the earlier values in place.
        hat.hatType = 12;
        hat.CheckHat();
        Assert.Equal((5f, 3f, 2f), (hat.funkValue, hat.clothesTier, hat.patternTier));
        string screen = Engine.Render();
        Assert.Contains("Hat: hat3Pattern2", screen);
        Assert.Contains("Top: top2Pattern3", screen);
        Assert.Contains("Bottom: bottom2Pattern1", screen);
    }

    [Fact]
    public void EnemiesThatWalkPastAreDestroyedAndCountedUpToTen()
    {
        Open("GameScene");
        EnemySpawnerScript spawner = Camera<EnemySpawnerScript>();
        HitboxManagerScript hitboxes = Camera<HitboxManagerScript>();
        RunUntil(() => GameObject.FindWithTag("Enemy") != null);
        GameObject enemy = GameObject.FindWithTag("Enemy");
        spawner.timerDuration = 1000;
        // The first enemy must reach a good hitbox and then leave the tagged set. By then both
        // hitbox flags are clear and it counts as one miss.
        RunUntil(() => hitboxes.isWithinGood);
        RunUntil(() => !GameObject.FindGameObjectsWithTag("Enemy").Contains(enemy));
        Assert.False(hitboxes.isWithinGood || hitboxes.isWithinPerfect);
        Assert.Equal(1, Player<HitboxMissScript>().enemyMissCount);

        spawner.timerDuration = 2;
        RunUntil(() => Player<HitboxMissScript>().enemyMissCount == 10);
        // The miss count stays at 10 even after 250 more frames.
        Engine.Run(250);
        Assert.Equal(10, Player<HitboxMissScript>().enemyMissCount);
    }

    [Theory]
    [InlineData(1, 1, 1, -3)] // all tiers and all patterns equal: 7 and 7
    [InlineData(1, 2, 9, 11)] // hat and top of one tier: 5
    [InlineData(1, 0, 0, 0)] // fewer than two items worn: not scored
    public void FunkScoreFollowsItsRules(float hat, float top, float bottom, float funk)
    {
        Open("GameScene");
        Player<HatScript>().hatType = hat;
        Player<TopScript>().topType = top;
        Player<BottomScript>().bottomType = bottom;
        // After one frame, CheckFunkValue is called once more by hand, and the score must match
        // the case's figure.
        Engine.Run(1);
        Player<PlayerScript>().CheckFunkValue();
        Assert.Equal(funk, Player<PlayerScript>().playerFunkValue);
    }
}
