// Does the engine's part: builds the game scene's objects, then runs one frame a line of standard input.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

// Each input line drives one frame; the loop ends when standard input closes and ReadLine returns
// null.
var scene = new Scene();
string line;
while ((line = Console.ReadLine()) != null) scene.Frame(line);

public class Scene
{
    public GameObject player = With<Collider2D>("Player"), cam = With<Camera>();
    public Rigidbody2D body;
    public Player script;
    /// <summary>
    /// Each trigger is tagged with its own name, the word a frame line uses to put the player
    /// inside it.
    /// </summary>
    public Dictionary<string, GameObject> triggers = new[] { "Madeira", "Ponte", "Ponte2", "Vitoria", "Morte" }.ToDictionary(t => t, t => With<Collider2D>(t));
    public Dictionary<string, GameObject> buttons = new() { ["Controler"] = With<Controler>(), ["Menuu"] = With<Menuu>() };
    /// <summary>
    /// Triggers entered during the previous frame, so entering is sent only once.
    /// </summary>
    List<GameObject> inside = new();

    static GameObject With<T>(string tag = "") where T : Component, new()
    {
        var o = new GameObject { tag = tag };
        o.AddComponent<T>();
        return o;
    }

    public Scene()
    {
        body = player.AddComponent<Rigidbody2D>();
        script = player.AddComponent<Player>();
        script.Madeira = new GameObject();
        script.Madeira.SetActive(false);
        script.Ponte = new GameObject();
        script.Ponte2 = new GameObject();
        script.jumpTime = 0.5f;
        cam.transform.position = new Vector3(0, 0, -10);
        cam.GetComponent<Camera>().Player = player.transform;
        triggers["Vitoria"].AddComponent<Vitoria>();
        triggers["Morte"].AddComponent<Morte>();
        // Start goes out after every field above is set, so the scripts can read them.
        foreach (var o in triggers.Values.Concat(buttons.Values).Append(player).Append(cam)) o.SendMessage("Start");
        // Reset on each new Scene, undoing any step a test left in the static Time.
        Time.deltaTime = 0.02f;
    }

    public void Frame(string line)
    {
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        var click = words.FirstOrDefault(w => w.Contains('.'))?.Split('.');
        // A click ends the frame without movement or output; an unknown object name throws
        // KeyNotFoundException.
        if (click != null) { buttons[click[0]].SendMessage(click[1]); return; }
        Input.axes["Horizontal"] = words.Contains("right") ? 1 : words.Contains("left") ? -1 : 0;
        // Cleared so a key counts only on the line that names it.
        Input.keysDown.Clear();
        if (words.Contains("space")) Input.keysDown.Add(KeyCode.Space);
        if (words.Contains("e")) Input.keysDown.Add(KeyCode.E);

        player.SendMessage("Update");
        player.SendMessage("FixedUpdate");
        // Refs write into the struct fields in place; a copy would be changed and lost.
        ref var v = ref body.velocity;
        ref var p = ref player.transform.position;
        // Gravity, then position from the new velocity: v.y 10 with step 0.02 gives v.y 9.80 and a
        // rise of 0.196; at the floor y 0 downward speed is dropped.
        v.y -= 9.81f * Time.deltaTime;
        p.x += v.x * Time.deltaTime;
        p.y = Math.Max(0, p.y + v.y * Time.deltaTime);
        if (p.y == 0) v.y = Math.Max(0, v.y);

        var now = words.Where(triggers.ContainsKey).Select(t => triggers[t]).Where(t => t.activeSelf).ToList();
        foreach (var t in now)
        {
            // Enter goes to both sides on the first frame inside, Stay to the player on every
            // frame; no exit is sent.
            if (!inside.Contains(t))
            {
                player.SendMessage("OnTriggerEnter2D", t.GetComponent<Collider2D>());
                t.SendMessage("OnTriggerEnter2D", player.GetComponent<Collider2D>());
            }
            player.SendMessage("OnTriggerStay2D", t.GetComponent<Collider2D>());
        }
        inside = now;

        cam.SendMessage("Update");
        var c = cam.transform.position;
        Console.WriteLine($"player {p.x:F2},{p.y:F2} velocity {v.x:F2},{v.y:F2} camera {c.x:F2},{c.y:F2},{c.z} plank {script.EstaMadeira} bridges {script.Ponte.activeSelf},{script.Ponte2.activeSelf}");
    }
}
