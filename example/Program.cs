// The start: an example doing Unity's part, building the scene and firing shots.
using UnityEngine;

public static class Program
{
    /// <summary>
    /// Builds the "Master"-tagged object whose spawnposition holds three panels that start inactive
    /// and a music object that starts active, so the tests can check which of them a hit switched
    /// on or off.
    /// </summary>
    public static spawnposition Master()
    {
        var master = new GameObject("Master") { tag = "Master" }.AddComponent<spawnposition>();
        master.FadeOutpanel = new GameObject("FadeOutpanel") { activeSelf = false };
        master.LevelFailed = new GameObject("LevelFailed") { activeSelf = false };
        master.LevelCompelet = new GameObject("LevelCompelet") { activeSelf = false };
        master.audioClipe = new GameObject("Music");
        return master;
    }

    /// <summary>
    /// Each block gets a Renderer, whose material color the tests read, and a Collider, which is
    /// what Fire passes into OnTriggerEnter.
    /// </summary>
    public static GameObject Block(string name)
    {
        var block = new GameObject(name) { tag = "destroyplease" };
        block.AddComponent<Renderer>();
        block.AddComponent<Collider>();
        return block;
    }

    /// <summary>
    /// Rigidbody and AudioSource are added before shot because the stub's AddComponent runs
    /// OnEnable and Start at once; GameOvr and Stacksound are set only after those calls.
    /// </summary>
    public static GameObject Fire(GameObject block)
    {
        var fired = new GameObject("shot");
        fired.AddComponent<Rigidbody>();
        fired.AddComponent<AudioSource>();
        var script = fired.AddComponent<shot>();
        script.GameOvr = new AudioClip { name = "GameOvr" };
        script.Stacksound = new GameObject("Stacksound");
        // With a null block, no hit is sent and the shot stays in flight.
        if (block != null)
        {
            fired.SendMessage("OnTriggerEnter", block.GetComponent<Collider>());
        }
        return fired;
    }

    public static void Main(string[] args)
    {
        var master = Master();
        var pyramid = Block("Pyramid");
        foreach (var name in args)
        {
            // Every "Pyramid" argument reuses one object, so its hits build up; any other name
            // gets a fresh block.
            var block = name == "Pyramid" ? pyramid : Block(name);
            Fire(block);
            // The bool conversion is false once the block was destroyed, so "destroyed" is printed
            // in place of tag and color.
            var state = block ? $"{block.tag} {block.GetComponent<Renderer>().material.color}" : "destroyed";
            Console.WriteLine($"{name}: {state}, score {PlayerPrefs.GetInt("CurrentScore")}");
        }
        // Advancing the shared clock five seconds runs every Invoke call due by then.
        MonoBehaviour.Pass(5);
        Console.WriteLine($"Failure screen shown: {master.LevelFailed.activeSelf}");
    }
}
