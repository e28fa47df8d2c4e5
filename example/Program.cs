// The engine's part for the aquarium scene: goes to the scene, builds the objects its scripts look up,
// runs frames, clicks on a fish and prints what the scripts computed.
using System;
using UnityEngine;

public static class Program
{
    /// <summary>
    /// One thirtieth of a second per frame, so the 90 setup frames are three simulated seconds and
    /// the 15 after the click are half a second.
    /// </summary>
    const float FRAME = 1f / 30f;

    static void RunFrames(int count)
    {
        for (int i = 0; i < count; i++)
            Host.RunFrame(FRAME);
    }

    public static void Main()
    {
        UnityScene.GoAquarium();
        // Tagged MainCamera so that Camera.main, used below to turn the fish position into a click
        // point, finds it.
        new GameObject("Main Camera") { tag = "MainCamera" }.AddComponent<Camera>();
        new GameObject("Light Camera") { tag = "LightCamera" }.AddComponent<Camera>().orthographic = true;
        new GameObject("AquaBackgroundCamera").AddComponent<Camera>();
        GameObject effClick = new GameObject("Aqua_EffClick");
        effClick.AddComponent<ParticleSystem>();
        GameObject star = new GameObject("Star");
        star.AddComponent<ParticleSystem>();
        star.transform.SetParent(effClick.transform);

        SceneProcedure procedure = new GameObject("SceneProcedure").AddComponent<SceneProcedure>();
        RunFrames(90);

        // The cast holds only because Start, in the aquarium scene, made an iQuariumProc the
        // current state.
        iQuariumProc aquarium = (iQuariumProc)procedure.CurrentState;
        Console.WriteLine();
        Console.WriteLine("Aquarium loaded: " + !aquarium.isLoading);
        // The id "1000001" must be a key of the fish map, or the indexer throws
        // KeyNotFoundException.
        foreach (AquaSceneDataManager.AquaFish fish in AquaSceneDataManager.DicAquaFish["1000001"])
            Console.WriteLine("  fish " + fish.UID + ": " + aquarium.GetFishObject(fish.UID).name + " at " + aquarium.GetFishObject(fish.UID).transform.position);
        Console.WriteLine("Fog " + RenderSettings.fogColor + ", density " + RenderSettings.fogDensity + "; ambient " + RenderSettings.ambientLight);

        GameObject target = aquarium.GetFishObject(1);
        Vector3 before = target.transform.position;
        // The fish centre in screen pixels, with z as its depth in front of the camera, so a ray
        // cast back from this point passes through the centre and AquaFishObject would flee
        // straight along the ray.
        Vector3 screen = Camera.main.WorldToScreenPoint(before);
        Console.WriteLine("Click at screen " + screen + " on " + target.name);
        Host.Click(screen);
        // Half a second falls inside the one-second escape time, so with each frame's deltaTime
        // equal to FRAME a fleeing fish moves 1.5 × 0.5 = 0.75 units.
        RunFrames(15);
        Console.WriteLine("  it fled from " + before + " to " + target.transform.position);
        Console.WriteLine("  click effect playing: " + effClick.GetComponent<ParticleSystem>().isPlaying + " at " + effClick.transform.position
            + ", star playing: " + star.GetComponent<ParticleSystem>().isPlaying);
    }
}
