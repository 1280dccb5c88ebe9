// The start: builds the scenes on the stand-in engine and plays them.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Example
{
    public static void Main()
    {
        // Scene indices match SceneManager.LoadScene: 0 builds the menu, 1 runs Game, and 2 builds
        // the game-over screen with a score Text.
        Engine.scenes = [() => Make<restart>("menu"), Game, () => Make<scenesManager>("gameOver").scoreText = Make<Text>("score")];
        // The loop starts on an empty line, so its first pass plays one frame that builds the
        // scene queued in Engine.load; it stops when input ends or a script quits.
        for (string line = ""; line != null && !Engine.quit; line = Console.ReadLine())
        {
            var words = line.Split();
            // All words but the last are held keys, so "UpArrow 60" holds UpArrow and a one-word
            // line holds none.
            Input.keys = words.SkipLast(1).Select(Enum.Parse<KeyCode>).ToHashSet();
            // A whole line that names a public method, such as "startGame", calls it on every
            // component that has one; the list is copied first because a call can add objects.
            foreach (var b in Engine.objects.SelectMany(g => g.components).ToList())
                b.GetType().GetMethod(line)?.Invoke(b, null);
            // The last word is the frame count; if it is not a number, frames stays 0 and the loop
            // below still plays one frame.
            int.TryParse(words[^1], out int frames);
            for (int i = 0; i < Math.Max(frames, 1); i++)
                Engine.Frame();
            Console.WriteLine("--");
            foreach (var g in Engine.objects)
                Console.WriteLine($"{g.name} {g.transform.position.x:0.00} {g.transform.position.y:0.00} {g.GetComponent<SpriteRenderer>()?.sprite.name}{g.GetComponent<Text>()?.text}");
        }
    }

    static Sprite Art(string name) => new Sprite { name = name };

    /// <summary>
    /// A prefab object stays out of Engine.objects and serves only as a template to copy.
    /// </summary>
    static T Make<T>(string name, bool prefab = false) where T : Component, new() => new GameObject(name, prefab).AddComponent<T>();

    static Transform Sound(string name)
    {
        var sound = Make<shotDestroy>(name, true);
        sound.dTime = 1;
        return sound.transform;
    }

    static void Game()
    {
        // Size 5 and aspect 16/9 give a view of ±8.89 by ±5, which is where the tests expect the
        // spider to stop.
        var camera = Make<Camera>("camera");
        (camera.orthographicSize, camera.aspect) = (5, 16f / 9);
        // Empty objects at the origin serve as borders, shared by the player movement and the food
        // creator.
        Transform left = new GameObject("left").transform, right = new GameObject("right").transform;
        Transform up = new GameObject("up").transform, down = new GameObject("down").transform;
        var spider = Make<SpriteRenderer>("spider");
        (spider.sprite, spider.gameObject.tag) = (Art("uspider"), "Player");
        spider.gameObject.AddComponent<Collider2D>();
        var move = spider.gameObject.AddComponent<playerMovement>();
        (move.stepSize, move.cameraSprtRndr, move.cameraTransform) = (0.1f, camera, camera.transform);
        (move.leftBorder, move.rightBorder, move.upBorder, move.downBorder) = (left, right, up, down);
        (move.uspider, move.rspider, move.dspider, move.lspider) = (spider.sprite, Art("rspider"), Art("dspider"), Art("lspider"));
        Make<life>("life").playerTransform = spider.transform;

        var manager = Make<gameManager>("gameManager");
        (manager.scoreText, manager.lifeSR, manager.outch) = (Make<Text>("score"), Make<SpriteRenderer>("lives"), Sound("outch"));
        (manager.scoreText.text, manager.lifeSR.sprite, manager.life2, manager.life1) = ("0", Art("life3"), Art("life2"), Art("life1"));

        var food = Make<Collider2D>("food", true);
        food.gameObject.AddComponent<collectedObjectManager>().biteSound = Sound("biteSound");
        var creator = Make<collectedObjectCreator>("foodCreator");
        (creator.left, creator.right, creator.up, creator.down) = (left, right, up, down);
        (creator.collectedObject, creator.spaceTime) = (food.transform, 2);

        // Tests expect copies of this shot to move from y −6 to −5.90 in one frame (speed 5 ×
        // 0.02) and to vanish after dTime 3, which is 150 frames.
        var shot = Make<shotMovement>("shot", true);
        (shot.speed, shot.loseSound) = (5, Sound("loseSound"));
        shot.gameObject.AddComponent<Rigidbody2D>();
        shot.gameObject.AddComponent<Collider2D>();
        shot.gameObject.AddComponent<shotDestroy>().dTime = 3;
        foreach (var x in new[] { -6, -3, 3, 6 })
        {
            var gun = Make<gunBehavior>("gun");
            (gun.shot, gun.transform.position) = (shot.transform, new Vector3(x, -6, 0));
        }
    }
}
