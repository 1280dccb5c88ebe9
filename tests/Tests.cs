/*
 * Each test drives the example game through the stub engine, either by feeding text commands to
 * Example.Main as console input or by stepping Engine.Frame directly, and then checks the printed
 * object list or the live objects. Load queues a scene index and runs Main on empty input, which
 * plays the single frame that builds that scene. Play steps frames until a condition holds, so a
 * frame count converts to seconds at 0.02 per frame. All tests share Engine's static objects and
 * the redirected Console, which works because xUnit runs the tests of one class one after another.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class Tests
{
    static string Run(string input)
    {
        var screen = new StringWriter();
        Console.SetIn(new StringReader(input));
        Console.SetOut(screen);
        // Main returns once ReadLine gives null, so each call plays the given lines and then
        // stops.
        Example.Main();
        return screen.ToString();
    }

    static string Load(int scene)
    {
        Engine.quit = false;
        SceneManager.LoadScene(scene);
        return Run("");
    }

    static readonly string Score = Path.Combine(Path.GetTempPath(), "scoreData.txt");

    static GameObject Find(string name) => Engine.objects.Find(g => g.name == name);

    static int Play(Func<bool> until)
    {
        int frames = 0;
        // The wait is capped near 1000 frames, and the Assert after it fails if the condition
        // never held.
        while (!until() && frames++ < 1000)
            Engine.Frame();
        Assert.True(until());
        return frames;
    }

    [Fact]
    public void MenuStartsTheGameAndQuits()
    {
        Load(0);
        Assert.Contains("spider", Run("startGame"));
        Load(0);
        Run("exitGame");
        Assert.True(Engine.quit);
    }

    [Fact]
    public void ArrowKeysMoveTurnAndStayInsideTheBorders()
    {
        Load(1);
        Assert.Contains("spider 0.50 0.00 rspider", Run("RightArrow 5"));
        Assert.Contains("spider -8.89 5.00 lspider", Run("UpArrow 60\nLeftArrow 100"));
    }

    [Fact]
    public void FoodAppearsEverySpaceTimeInsideTheBorders()
    {
        Load(1);
        // A spaceTime of 2 at 0.02 s a frame is 100 frames; the score check also covers food that
        // was eaten the moment it appeared.
        Assert.InRange(Play(() => Find("food") != null || gameManager.Instance.score > 0), 99, 101);
        Play(() => Find("food") != null);
        var p = Find("food").transform.position;
        Assert.True(Math.Abs(p.x) < 8.9 && Math.Abs(p.y) <= 5);
    }

    [Fact]
    public void EatingFoodBitesScoresAndRemovesIt()
    {
        Load(1);
        Play(() => Find("food") != null);
        int score = gameManager.Instance.score + 100;
        Find("spider").transform.position = Find("food").transform.position;
        Engine.Frame();
        Assert.Equal((null, true, score.ToString()), (Find("food"), Find("biteSound") != null, gameManager.Instance.scoreText.text));
    }

    [Fact]
    public void GunsFireShotsThatFlyUpAndVanish()
    {
        Load(1);
        Play(() => Find("shot") != null);
        var shot = Find("shot");
        Assert.Matches("shot -?[36].00 -5.90", Run(""));
        // The shot's dTime of 3 seconds is 150 frames.
        Assert.InRange(Play(() => shot == null), 149, 151);
    }

    [Fact]
    public void ThreeHitsCostLivesOneAPassThenSaveTheScore()
    {
        Load(1);
        var manager = gameManager.Instance;
        // x 3 lies in line with the gun at x 3, so that gun's shots reach the spider.
        Find("spider").transform.position = new Vector3(3, 0, 0);
        Play(() => manager.lifeSR.sprite.name == "life2");
        Assert.Matches("loseSound(.|\n)*outch", Run("30"));
        Assert.Equal(2, manager.life);
        Play(() => manager.lifeSR.sprite.name == "life1");
        Play(() => manager.life == 0);
        Assert.Equal(manager.score.ToString(), File.ReadAllText(Score));
        Assert.Contains("gameOver", Run(""));
    }

    [Fact]
    public void GameOverShowsTheScoreAndStartsAFreshGame()
    {
        Load(1);
        File.WriteAllText(Score, "700");
        Assert.Contains("score 0.00 0.00 700", Load(2));
        Assert.False(File.Exists(Score));
        Assert.Contains("score 0.00 0.00 0\nlives 0.00 0.00 life3", Run("startGame"));
        Assert.Same(Find("gameManager").GetComponent<gameManager>(), gameManager.Instance);
    }

    [Fact]
    public void CreateNewPlayerCopiesTheSpiderTwiceAtItsStart()
    {
        Load(1);
        Run("RightArrow 10\ncreateNewPlayer\ncreateNewPlayer\ncreateNewPlayer");
        // Ten steps of 0.1 leave the original at x 1, and both copies are expected at 0.
        Assert.Equal(new[] { 1f, 0f, 0f }, Engine.objects.FindAll(g => g.name == "spider").ConvertAll(g => MathF.Round(g.transform.position.x, 3)));
    }
}
