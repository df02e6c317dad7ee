/*
 * Tests the menu, results and stone scripts by calling their methods by name through SendMessage,
 * as the engine calls them. Every test starts from emptied PlayerPrefs, and Press clears the scene
 * record before each call, so a call that asks for no scene reads as null. Results saves the scene
 * and, optionally, a step count before sending Start, then reads the outcome back from the text
 * and from the stars' activeSelf. Stone wires and starts a stone, and Enter makes a tagged object
 * enter its trigger.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// PlayerPrefs and the scene record are shared by every test: run them one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class ScriptTests
{
    public ScriptTests()
    {
        // xUnit builds a new instance for each test, so this runs before every test; without it a
        // step count saved earlier would reach StepsNeverSavedCountAsZero.
        PlayerPrefs.DeleteAll();
    }

    // Calls a method by name as Unity does and gives the scene it asked for, or null.
    static string Press(GameObject target, string method, object value = null)
    {
        // Without this reset, a press that loads nothing would return the scene of an earlier
        // press.
        SceneManager.requestedScene = null;
        target.SendMessage(method, value);
        return SceneManager.requestedScene;
    }

    // A results screen as its scene holds it, three stars inactive, after the level saved its end.
    static skor Results(string scene, float? steps)
    {
        PlayerPrefs.SetString("scene", scene);
        // A null steps leaves jumlahStep unsaved, so GetFloat gives 0 for it.
        if (steps != null)
        {
            PlayerPrefs.SetFloat("jumlahStep", steps.Value);
        }
        skor score = new GameObject("Results").AddComponent<skor>();
        score.star1 = new GameObject("star1");
        score.star2 = new GameObject("star2");
        score.star3 = new GameObject("star3");
        score.star1.SetActive(false);
        score.star2.SetActive(false);
        score.star3.SetActive(false);
        score.skorStep = new GameObject("skorStep").AddComponent<Text>();
        // A placeholder, so a test can see whether Start rewrote it; an unlisted scene leaves it
        // as it is.
        score.skorStep.text = "scene text";
        // Start is sent last, once the saved values and every field are in place.
        score.gameObject.SendMessage("Start");
        return score;
    }

    static int StarsOn(skor score)
    {
        return new[] { score.star1, score.star2, score.star3 }.Count(star => star.activeSelf);
    }

    // A raised or lowered stone with its sound, child collider and two sprites wired, started.
    static stoneMoving Stone(string name)
    {
        GameObject stone = new GameObject(name);
        stone.AddComponent<SpriteRenderer>();
        stoneMoving moving = stone.AddComponent<stoneMoving>();
        moving.batu = stone;
        moving.sfxStone = stone.AddComponent<AudioSource>();
        moving.batuChildren = new GameObject("child").AddComponent<BoxCollider2D>();
        // Two separate sprites let Assert.Same tell which one the renderer ends on; the renderer's
        // own sprite stays null until a flip.
        moving.newSprite = new[] { new Sprite(), new Sprite() };
        stone.SendMessage("Start");
        return moving;
    }

    static void Enter(stoneMoving stone, string tag)
    {
        // Each entry comes from a new object that carries only the given tag.
        Collider2D collider = new GameObject(tag) { tag = tag }.AddComponent<Collider2D>();
        stone.gameObject.SendMessage("OnTriggerEnter2D", collider);
    }

    [Fact]
    public void EachMenuButtonLoadsItsLevel()
    {
        GameObject menu = new GameObject("Menu");
        menu.AddComponent<selectLevel>();
        for (int level = 1; level <= 11; level++)
        {
            Assert.Equal("Level" + level, Press(menu, "Level" + level));
        }
    }

    [Fact]
    public void ResultsShowTheStepCountAndStars()
    {
        skor score = Results("Level3", 10);
        Assert.Equal("Jumlah Step = 10", score.skorStep.text);
        Assert.Equal(2, StarsOn(score));
    }

    // Both limits are inclusive: three stars up to the first, two up to the second, one past it.
    [Fact]
    public void EachLevelGivesStarsByItsTwoLimits()
    {
        // One row per level, Level1 first: column 0 is the three-star limit, column 1 the two-star
        // limit.
        int[,] limits = { { 23, 25 }, { 29, 32 }, { 9, 11 }, { 16, 20 }, { 10, 15 }, { 16, 20 },
            { 22, 28 }, { 24, 30 }, { 42, 50 }, { 12, 15 }, { 27, 32 } };
        for (int level = 1; level <= 11; level++)
        {
            int three = limits[level - 1, 0], two = limits[level - 1, 1];
            // For example, Level3 has {9, 11}: steps 9, 10, 11 and 12 give stars 3, 2, 2 and 1.
            string stars = string.Join(" ", new[] { three, three + 1, two, two + 1 }
                .Select(steps => StarsOn(Results("Level" + level, steps))));
            // The level name is part of both strings, so a failure shows which level went wrong.
            Assert.Equal("Level" + level + ": 3 2 2 1", "Level" + level + ": " + stars);
        }
    }

    [Fact]
    public void StepsNeverSavedCountAsZero()
    {
        skor score = Results("Level1", null);
        Assert.Equal("Jumlah Step = 0", score.skorStep.text);
        Assert.Equal(3, StarsOn(score));
    }

    [Fact]
    public void AnUnlistedSceneShowsNoStarAndNextLoadsNothing()
    {
        skor score = Results("Level12", 10);
        Assert.Equal("scene text", score.skorStep.text);
        Assert.Equal(0, StarsOn(score));
        // Press returns null here because no LoadScene call was made.
        Assert.Null(Press(score.gameObject, "Next"));
    }

    [Fact]
    public void NextLoadsTheLevelAfterTheOneJustPlayedAndThenTheCredits()
    {
        GameObject results = new GameObject("Results");
        results.AddComponent<skor>();
        for (int level = 1; level <= 10; level++)
        {
            PlayerPrefs.SetString("scene", "Level" + level);
            // The saved scene alone decides the result: Level10 gives Level11.
            Assert.Equal("Level" + (level + 1), Press(results, "Next"));
        }
        PlayerPrefs.SetString("scene", "Level11");
        // The last level leads to Credit, not to Level12.
        Assert.Equal("Credit", Press(results, "Next"));
    }

    [Fact]
    public void SceneLoadStringLoadsTheSceneNamed()
    {
        GameObject results = new GameObject("Results");
        results.AddComponent<skor>();
        Assert.Equal("Menu", Press(results, "SceneLoadString", "Menu"));
    }

    [Fact]
    public void ThePlayerFlipsTheStoneDownAndBackUp()
    {
        stoneMoving stone = Stone("up");
        SpriteRenderer renderer = stone.batu.GetComponent<SpriteRenderer>();
        Enter(stone, "Player");
        // The first entry lowers the stone: it is renamed, its child collider is turned off, the
        // second sprite is shown and the sound plays once.
        Assert.Equal("down", stone.batu.name);
        Assert.False(stone.batuChildren.enabled);
        Assert.Same(stone.newSprite[1], renderer.sprite);
        Assert.Equal(1, stone.sfxStone.timesPlayed);
        Enter(stone, "Player");
        Assert.Equal("up", stone.batu.name);
        Assert.True(stone.batuChildren.enabled);
        Assert.Same(stone.newSprite[0], renderer.sprite);
        Assert.Equal(2, stone.sfxStone.timesPlayed);
    }

    [Fact]
    public void OnlyThePlayerOrThePigFlipsAStoneNamedUpOrDown()
    {
        stoneMoving byPig = Stone("up");
        Enter(byPig, "babi");
        Assert.Equal("down", byPig.batu.name);

        stoneMoving byEnemy = Stone("up");
        Enter(byEnemy, "Enemy");
        Assert.Equal("up", byEnemy.batu.name);
        Assert.True(byEnemy.batuChildren.enabled);
        Assert.Equal(0, byEnemy.sfxStone.timesPlayed);

        // A name that is neither up nor down: the Player's entry changes nothing, and the sprite
        // stays unset.
        stoneMoving unnamed = Stone("batu");
        Enter(unnamed, "Player");
        Assert.Equal("batu", unnamed.batu.name);
        Assert.True(unnamed.batuChildren.enabled);
        Assert.Null(unnamed.batu.GetComponent<SpriteRenderer>().sprite);
        Assert.Equal(0, unnamed.sfxStone.timesPlayed);
    }
}
