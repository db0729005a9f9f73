// The engine's part of loading the game: its five scenes, built in code under the level indexes that
// the scripts' LoadLevel calls imply, and what the start prints of the scene.
using System.Collections.Generic;
using System.Linq;
using System.Text;
using UnityEngine;

public static class Scenes
{
    public static void Register()
    {
        Engine.scenes.Clear();
        Engine.scenes.AddRange(new System.Action[] { Title, Game, Win, Lose, Credits });
    }

    static GameObject Make(string name, string tag = "Untagged", float x = 0, float y = 0, float z = 0, bool inScene = true)
    {
        var g = new GameObject(name, inScene) { tag = tag };
        g.transform.position = new Vector3(x, y, z);
        return g;
    }

    static GameObject Box(this GameObject g, float width, float height, float depth)
    {
        g.AddComponent<Collider>().size = new Vector3(width, height, depth);
        return g;
    }

    static void Title()
    {
        Make("title").AddComponent<openingscreen>();
        // startfly moves along its local down: a quarter turn about z carries that toward +x.
        var plane = Make("plane", x: -120);
        plane.transform.rotation = new Quaternion(0, 0, 0.70710678f, 0.70710678f);
        plane.AddComponent<startfly>();
    }

    static void Game()
    {
        var explosion = Make("explosion", inScene: false).transform;
        var hitexplosion = Make("hitexplosion", inScene: false).transform;
        var wexplosion = Make("wexplosion", inScene: false).transform;
        var trail = Make("trail", inScene: false).transform;
        var bullet = Make("bullet", "bullet", inScene: false).Box(1, 1, 1);
        bullet.AddComponent<bulletscript>().explosion = explosion;

        var plane = Make("plane", "butterfly", -30, 0, 1).Box(2, 2, 2);
        plane.transform.rotation = Quaternion.LookRotation(Vector3.right);
        var flight = plane.AddComponent<bScript>();
        flight.bullet = bullet.AddComponent<Rigidbody>();
        flight.explosion = explosion;
        flight.hitexplosion = hitexplosion;
        // After the plane, so that the camera's LateUpdate follows where the plane has just flown.
        var camera = Make("camera", "MainCamera", z: -50);
        camera.AddComponent<Camera>();
        var follow = camera.AddComponent<camScript>();
        follow.fadeOutTexture = new Texture2D { name = "fade" };
        follow.target = plane.transform;

        Make("cursor", "cursor", -20, 0, 1).Box(1, 1, 1).AddComponent<cScript>();
        Make("plplane", "plplane");
        var exhaust = Make("exhaust", x: -30, z: 1);
        exhaust.AddComponent<ParticleSystem>();
        exhaust.AddComponent<power>();

        var boss = Make("boss", "b2fly", 40, 10, 1).Box(10, 10, 10);
        boss.AddComponent<Animation>();
        boss.AddComponent<AudioSource>();
        var fight = boss.AddComponent<b2Script>();
        fight.explosion = explosion;
        fight.hitexplosion = hitexplosion;
        fight.other = plane.transform;
        Make("building", "building", -40, -45, 1).Box(20, 30, 10);
        Make("building", "building", 40, -45, 1).Box(20, 30, 10);

        Make("fairy", x: -10, y: 10, z: 1).Box(2, 2, 2).AddComponent<fairySript>();
        var pfairy = Make("pfairy", x: 0, y: 10, z: 1).Box(2, 2, 2);
        pfairy.AddComponent<fairySript>();
        var trails = pfairy.AddComponent<pScript>();
        (trails.explosion, trails.wexplosion, trails.life) = (explosion, wexplosion, trail);
        var sevenfairy = Make("sevenfairy", x: 10, y: 10, z: 1).Box(2, 2, 2);
        sevenfairy.AddComponent<fairySript>();
        var seven = sevenfairy.AddComponent<sevenScript>();
        (seven.explosion, seven.wexplosion, seven.life) = (explosion, wexplosion, trail);

        Make("one", x: -40, y: -20, z: 1).Box(2, 2, 2).AddComponent<oneScript>().explosion = explosion;
        Make("two", x: -40, y: 30, z: 1).Box(2, 2, 2).AddComponent<twoScript>().explosion = explosion;

        Make("score").AddComponent<pupScript>().hitexplosion = hitexplosion;
        Make("lifebar", y: 28).AddComponent<LifeKeeper>();
        Make("scorebar", y: 26).AddComponent<ScoreKeeper>();
        Make("levelbar", y: 24).AddComponent<levelKeeper>();
        Make("overlay").AddComponent<FadeScript>().theTexture = new Texture2D { name = "overlay" };
        // Behind the play area, so that the mouse ray always meets something; its face is at z 3.
        Make("backdrop", z: 3.5f).Box(1000, 1000, 1);
    }

    static void Win()
    {
        var camera = Make("camera", "MainCamera", z: -50);
        camera.AddComponent<Camera>();
        camera.AddComponent<fadeout>().fadeOutTexture = new Texture2D { name = "fade" };
        Make("win").AddComponent<winScript>();
    }

    static void Lose() => Make("lose").AddComponent<losescreen>();

    static void Credits() => Make("credits").AddComponent<creditscreen>();

    // Runs the frames with these keys and buttons held, until the game quits.
    public static void Run(int frames, IEnumerable<string> held)
    {
        Input.held.Clear();
        Input.held.UnionWith(held);
        for (; frames > 0 && !Engine.quit; frames--) Engine.Frame();
    }

    // The scene index, what the GUI drew in the last frame, then each object; clones counted by name.
    public static string Describe()
    {
        var text = new StringBuilder($"scene {Engine.level}\ngui: {string.Join(" | ", GUI.drawn)}\n");
        foreach (var g in Engine.objects.Where(g => !g.name.EndsWith("(Clone)")))
        {
            text.Append($"{g.name} {g.tag} {g.transform.position} scale {g.transform.localScale.x:0.##}");
            if (g.GetComponent(typeof(Animation)) is Animation animation) text.Append($" playing {(animation.isPlaying ? animation.clip : "none")}");
            if (g.GetComponent(typeof(ParticleSystem)) is ParticleSystem particles) text.Append($" particles {(particles.isPlaying ? "on" : "off")}");
            text.AppendLine();
        }
        foreach (var clones in Engine.objects.Where(g => g.name.EndsWith("(Clone)")).GroupBy(g => g.name))
            text.AppendLine($"{clones.Key} x{clones.Count()}");
        return text.ToString();
    }
}
