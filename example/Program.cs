// Does Unity's part for one play: the menu, a level with a stone, and the results screen, all
// through the stand-in in stubs/. Usage: dotnet run --project example -- Level3 10 Player
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

if (args.Length != 3)
{
    Console.WriteLine("Usage: dotnet run --project example -- <level> <steps> <tag>");
    return 1;
}
string level = args[0];
float steps = float.Parse(args[1], CultureInfo.InvariantCulture);
string tag = args[2];

// Menu: the button named by the level is pressed, as its OnClick would call it.
GameObject menu = new GameObject("Menu");
menu.AddComponent<selectLevel>();
menu.SendMessage(level);
Console.WriteLine($"Menu: button {level} asks for {Requested()}");

// Level: a raised stone, and an object with the given tag that enters its trigger twice.
Sprite raised = new Sprite { name = "raised" };
GameObject stone = new GameObject("up");
SpriteRenderer renderer = stone.AddComponent<SpriteRenderer>();
renderer.sprite = raised;
AudioSource sound = stone.AddComponent<AudioSource>();
stoneMoving moving = stone.AddComponent<stoneMoving>();
moving.batu = stone;
moving.batuChildren = new GameObject("child").AddComponent<BoxCollider2D>();
moving.newSprite = new[] { raised, new Sprite { name = "lowered" } };
moving.sfxStone = sound;
stone.SendMessage("Start");
GameObject walker = new GameObject(tag) { tag = tag };
Collider2D walkerCollider = walker.AddComponent<Collider2D>();
for (int entry = 1; entry <= 2; entry++)
{
    stone.SendMessage("OnTriggerEnter2D", walkerCollider);
    Console.WriteLine($"Stone after entry {entry} of {tag}: {stone.name}, child collider "
        + $"{(moving.batuChildren.enabled ? "enabled" : "disabled")}, sprite {renderer.sprite.name}, "
        + $"sound played {sound.timesPlayed} time(s)");
}

// Results: the level saves what it ends with, then the results screen starts.
PlayerPrefs.SetString("scene", level);
PlayerPrefs.SetFloat("jumlahStep", steps);
GameObject results = new GameObject("Results");
skor score = results.AddComponent<skor>();
score.star1 = InactiveStar();
score.star2 = InactiveStar();
score.star3 = InactiveStar();
score.skorStep = new GameObject("skorStep").AddComponent<Text>();
score.skorStep.text = "Jumlah Step";
results.SendMessage("Start");
int starsOn = new[] { score.star1, score.star2, score.star3 }.Count(star => star.activeSelf);
Console.WriteLine($"Results: \"{score.skorStep.text}\", {starsOn} star(s) on");
score.Next();
Console.WriteLine($"Next asks for {Requested()}");
score.SceneLoadString("Menu");
Console.WriteLine($"SceneLoadString(\"Menu\") asks for {Requested()}");
return 0;

// The scene last asked for, or "no scene"; the record is cleared for the next press.
static string Requested()
{
    string scene = SceneManager.requestedScene;
    SceneManager.requestedScene = null;
    return scene ?? "no scene";
}

static GameObject InactiveStar()
{
    GameObject star = new GameObject("star");
    star.SetActive(false);
    return star;
}
