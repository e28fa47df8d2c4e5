using System.Collections.Generic;
using System.Globalization;
using System.IO;
using UnityEditor;
using UnityEngine;
using Xunit;

public class AquariumTests
{
    static GameObject MainCamera()
    {
        // The tag is the one that the engine's Camera.main looks for.
        GameObject cam = new GameObject("Main Camera") { tag = "MainCamera" };
        cam.AddComponent<Camera>();
        return cam;
    }

    [Fact]
    public void RenderCameraLoadsItsFishHiddenAndShowsThemOneByOne()
    {
        Application.LoadLevel("Test");
        MainCamera();
        GameObject light = new GameObject("Directional light");
        AquaRenderCamera render = new GameObject("Render").AddComponent<AquaRenderCamera>();
        render.Init(new List<string> { "1001", "1003" });
        // The light is switched off so that the check after ShowFish can see it being switched
        // back on.
        light.SetActive(false);
        int done = 0;
        render.BeginLoadFish(() => done++);
        Assert.Equal(1, done);
        // Find only returns active objects, so this passes whether the fish is missing or only
        // hidden.
        Assert.Null(GameObject.Find("fish_carp(Clone)"));

        // Index 1 shows a single fish: the carp clone appears at local z 5, while the bass is
        // still not found.
        render.ShowFish(1);
        Assert.True(light.activeSelf);
        GameObject carp = GameObject.Find("fish_carp(Clone)");
        Assert.Equal(5f, carp.transform.localPosition.z);
        Assert.Null(GameObject.Find("fish_bass(Clone)"));
        render.HideFish(1);
        Assert.Null(GameObject.Find("fish_carp(Clone)"));

        AquaRenderCamera empty = new GameObject("Empty").AddComponent<AquaRenderCamera>();
        empty.Init(new List<string>());
        empty.BeginLoadFish(() => done++);
        // An empty id list still runs the callback once, so done goes from 1 to 2.
        Assert.Equal(2, done);

        Assert.Equal("Texture/Aquarium/AquariumBk_2", AquaRenderCamera.GetBkName("1000002"));
        // The test expects "1000002" to pick background 2 and an id ending in a letter to fall
        // back to background 0.
        Assert.Equal("Texture/Aquarium/AquariumBk_0", AquaRenderCamera.GetBkName("100000x"));
    }

    [Fact]
    public void AquariumLoadsFishFadesFogAndMakesTappedFishFlee()
    {
        UnityScene.GoAquarium();
        MainCamera();
        GameObject lightCam = new GameObject("Light Camera") { tag = "LightCamera" };
        lightCam.AddComponent<Camera>().orthographic = true;
        GameObject click = new GameObject("Aqua_EffClick");
        click.AddComponent<ParticleSystem>();
        GameObject star = new GameObject("Star");
        star.AddComponent<ParticleSystem>();
        star.transform.SetParent(click.transform);
        SceneProcedure procedure = new GameObject("Procedure").AddComponent<SceneProcedure>();
        // One frame of 0.5 s runs Start and then every update pass of the procedure and of the
        // state it enters.
        Host.RunFrame(0.5f);

        iQuariumProc aquarium = (iQuariumProc)procedure.CurrentState;
        Assert.Equal(-2.3f, Camera.main.transform.position.z);
        Assert.NotNull(aquarium.GetCausticsTexture(31));
        Assert.Equal(0.5f / 3f, aquarium.GetMainCausticsMatrix()[1, 1], 5);
        Assert.Equal(0.5f / 0.75f, aquarium.GetSubCausticsMatrix()[1, 1], 5);
        // Indices are (row, column), so [1,1] is the y scale and [1,3] the y offset of each
        // caustics matrix.
        Assert.Equal(0.5f, aquarium.GetSubCausticsMatrix()[1, 3], 5);
        Assert.False(click.GetComponent<ParticleSystem>().enableEmission);

        Assert.Equal(0.35f, RenderSettings.fogColor.g);
        Assert.Equal(0.6f, RenderSettings.ambientLight.b);
        Assert.Equal(0f, RenderSettings.fogDensity);
        Assert.False(aquarium.isLoading);
        GameObject bass = aquarium.GetFishObject("A1");
        Assert.Same(bass, aquarium.GetFishObject(0));
        Assert.Equal(3f, bass.transform.localScale.x);
        Host.RunFrame(1f);
        Host.RunFrame(0.5f);
        // Fog starts at 0 and reaches 0.01 after a further 1.5 s of frames (1 s plus 0.5 s).
        Assert.Equal(0.01f, RenderSettings.fogDensity, 5);
        Host.RunFrame(1f);
        Host.RunFrame(0.1f);
        // After another 1.1 s it must be 0.02; unlike the check above, this comparison has no
        // precision argument.
        Assert.Equal(0.02f, RenderSettings.fogDensity);

        // A click at (5, 5) hits no fish, so the click effect must not play.
        Host.Click(new Vector3(5f, 5f, 0f));
        Host.RunFrame(0.1f);
        Assert.False(click.GetComponent<ParticleSystem>().isPlaying);

        Vector3 before = bass.transform.position;
        Vector3 tuna = aquarium.GetFishObject("A2").transform.position;
        // This is the screen point 0.2 above the bass. Host clears the click at the end of the
        // first RunFrame, so only that frame sees it, and the second frame gives the fish time to
        // move.
        Vector3 screen = Camera.main.WorldToScreenPoint(before + new Vector3(0f, 0.2f, 0f));
        Host.Click(screen);
        Host.RunFrame(0.1f);
        Host.RunFrame(0.1f);
        Assert.True(bass.transform.position.y < before.y);
        // Only the fish that was tapped flees; A2 must not move.
        Assert.Equal(tuna, aquarium.GetFishObject("A2").transform.position);
        Assert.True(click.GetComponent<ParticleSystem>().isPlaying && click.GetComponent<ParticleSystem>().enableEmission);
        Assert.True(star.GetComponent<ParticleSystem>().isPlaying);
        // The click effect is expected to sit under the tapped point, matched on screen x to 2
        // decimals.
        Assert.Equal(screen.x, Camera.main.WorldToScreenPoint(click.transform.position).x, 2);

        bool loaded = false;
        aquarium.ChangeAquarium("1000002", () => loaded = true);
        Assert.True(loaded);
        // The old fish is destroyed: the reference remains, but Object's == operator makes it
        // equal null.
        Assert.True(bass == null);
        Assert.Null(aquarium.GetFishObject("A1"));
        GameObject carp = aquarium.GetFishObject("B1");
        int calls = 0;
        // A second change also runs its callback exactly once and leaves no fish, including at
        // index 0.
        aquarium.ChangeAquarium("1000009", () => calls++);
        Assert.Equal(1, calls);
        Assert.True(carp == null);
        Assert.Null(aquarium.GetFishObject(0));
        // A null callback must be accepted.
        aquarium.ChangeAquarium("1000002", null);
        carp = aquarium.GetFishObject("B1");
        // Leaving the state with a null state destroys the fish it loaded.
        procedure.ChangeState(null);
        Assert.True(carp == null);
        Assert.Null(aquarium.GetFishObject("B1"));
    }

    [Fact]
    public void ReadAnimateToFileReplacesTheClipWithTheFileCurves()
    {
        CultureInfo.CurrentCulture = CommaDecimals();
        Application.LoadLevel("Test");
        FishAnimation fishAni = new FishAnimation();
        GameObject fish = new GameObject("Fish");
        Animation anim = fish.AddComponent<Animation>();
        AnimationClip old = new AnimationClip();
        anim.AddClip(old, "ani_jump");
        // With no file present, the existing clip is left in place.
        fishAni.ReadAnimateToFile("7001", "ani_jump", fish, "Jump");
        Assert.Same(old, anim.GetClip("ani_jump"));

        string folder = fishAni.GetFileFolderPath("7001");
        string file = fishAni.GetFilePath("7001", "ani_jump");
        Directory.CreateDirectory(folder);
        // Going by the expected curves, "N,4,Bone_1" starts keys for Bone_1's m_LocalPosition.x
        // and "N,3,Bone_1/Bone_2" starts keys for its m_LocalRotation.w; each "time,value" line
        // after a header is one key.
        File.WriteAllText(file, "N,4,Bone_1\n0,0.5\n1,1.5\nN,3,Bone_1/Bone_2\n0.5,1\n");
        try
        {
            fishAni.ReadAnimateToFile("7001", "ani_jump", fish, "Jump");
        }
        finally
        {
            File.Delete(file);
            Directory.Delete(folder);
        }
        Assert.Null(anim.GetClip("ani_jump"));
        // The clip moves from ani_jump to the name Jump, and 0.5 must be read as one half even
        // though the culture uses commas for decimals.
        Assert.Equal(new[] { "Bone_1:m_LocalPosition.x:0=0.5 1=1.5", "Bone_1/Bone_2:m_LocalRotation.w:0.5=1" }, Curves(anim.GetClip("Jump")));
    }

    /// <summary>
    /// Each curve becomes "path:property:time=value ...", written in the invariant culture so that
    /// the expected strings do not depend on the comma culture set by the tests.
    /// </summary>
    static List<string> Curves(AnimationClip clip)
    {
        List<string> curves = new List<string>();
        foreach (EditorCurveBinding binding in AnimationUtility.GetCurveBindings(clip))
        {
            string curve = binding.path + ":" + binding.propertyName + ":";
            foreach (Keyframe key in AnimationUtility.GetEditorCurve(clip, binding).keys)
                curve += key.time.ToString(CultureInfo.InvariantCulture) + "=" + key.value.ToString(CultureInfo.InvariantCulture) + " ";
            curves.Add(curve.TrimEnd());
        }
        return curves;
    }

    // A machine whose culture writes 0.5 as "0,5" and reads "." as a group separator.
    static CultureInfo CommaDecimals()
    {
        CultureInfo culture = (CultureInfo)CultureInfo.InvariantCulture.Clone();
        culture.NumberFormat.NumberDecimalSeparator = ",";
        culture.NumberFormat.NumberGroupSeparator = ".";
        return culture;
    }

    /// <summary>
    /// Builds a root with an Animation and a Spine/Tail bone chain, the layout that the copy test
    /// expects to be renamed.
    /// </summary>
    static GameObject Fish(string name)
    {
        GameObject fish = new GameObject(name);
        fish.AddComponent<Animation>();
        GameObject spine = new GameObject("Spine");
        spine.transform.SetParent(fish.transform);
        new GameObject("Tail").transform.SetParent(spine.transform);
        return fish;
    }

    [Fact]
    public void AddFishAnimationCopiesTheWriteFishCurvesUnderRenamedBones()
    {
        CultureInfo.CurrentCulture = CommaDecimals();
        Application.LoadLevel("Test");
        GameObject writeFish = Fish("Write");
        foreach (string name in FishAnimation.AnimateFileName)
        {
            AnimationClip clip = new AnimationClip();
            AnimationCurve curve = new AnimationCurve();
            // The first key's value is the clip name's length, so each clip's curve can be told
            // apart.
            curve.AddKey(0f, name.Length);
            curve.AddKey(1f, 2.5f);
            clip.SetCurve("Spine/Tail", typeof(Transform), "m_LocalScale.y", curve);
            writeFish.GetComponent<Animation>().AddClip(clip, name);
        }
        GameObject readFish = Fish("Read");
        FishAnimation fishAni = new FishAnimation();
        fishAni.SetWriteFish(writeFish);
        try
        {
            // The write fish's curves on "Spine/Tail" are expected to be copied to the read fish
            // under "Bone_1/Bone_2". The root is renamed to the id, and the files this writes are
            // removed below.
            fishAni.AddFishAnimation("7002", readFish, null);
        }
        finally
        {
            // One file is deleted per AnimateName entry, using the same index into
            // AnimateFileName.
            for (int i = 0; i < FishAnimation.AnimateName.Length; i++)
                File.Delete(fishAni.GetFilePath("7002", FishAnimation.AnimateFileName[i]));
            Directory.Delete(fishAni.GetFileFolderPath("7002"));
        }
        Assert.Equal("7002", readFish.name);
        Assert.Equal("Bone_2", readFish.transform.GetChild(0).GetChild(0).name);
        Animation anim = readFish.GetComponent<Animation>();
        for (int i = 0; i < FishAnimation.AnimateName.Length; i++)
            Assert.Equal(new[] { "Bone_1/Bone_2:m_LocalScale.y:0=" + FishAnimation.AnimateFileName[i].Length + " 1=2.5" }, Curves(anim.GetClip(FishAnimation.AnimateName[i])));
        Assert.Null(anim.GetClip("ani_jump_high"));
    }

    [Fact]
    public void InGameWhileItsSceneManagerLives()
    {
        Application.LoadLevel("Test");
        GameObject manager = new GameObject("SceneMgr");
        manager.AddComponent<SceneMgr_InGame>();
        Assert.True(UnityScene.IsInGame);
        Object.Destroy(manager);
        Assert.False(UnityScene.IsInGame);
    }

    [Fact]
    public void SceneFlagsFollowTheSceneGoneTo()
    {
        UnityScene.GoAquarium();
        Assert.True(UnityScene.IsInAqua);
        Assert.False(UnityScene.IsInWorldMap);
        UnityScene.Go(UnityScene.World);
        Assert.False(UnityScene.IsInAqua);
        Assert.True(UnityScene.IsInWorldMap);
    }

    [Fact]
    public void SecondCameraRendersToItsTextureAndBack()
    {
        Application.LoadLevel("Test");
        MainCamera();
        SecondCamObject second = new GameObject("Second").AddComponent<SecondCamObject>();
        Camera cam = second.gameObject.AddComponent<Camera>();
        // One frame runs the second camera's Start and updates, which creates its render texture.
        Host.RunFrame(0.02f);
        RenderTexture texture = second.GetRenderTexture();
        Assert.Equal(Screen.width, texture.width);
        second.ActiveRenderTexture(true);
        Assert.Same(texture, cam.targetTexture);
        second.ActiveRenderTexture(false);
        Assert.Null(cam.targetTexture);
    }

    [Fact]
    public void SecondCameraFollowsTheMainCamera()
    {
        Application.LoadLevel("Test");
        GameObject main = MainCamera();
        main.GetComponent<Camera>().fieldOfView = 40f;
        GameObject second = new GameObject("Second");
        second.AddComponent<Camera>();
        second.AddComponent<SecondCamObject>();
        // The main camera is moved after the second camera is added, so one frame must copy its
        // position, rotation and field of view.
        main.transform.position = new Vector3(1f, 2f, 3f);
        main.transform.eulerAngles = new Vector3(10f, 20f, 0f);
        Host.RunFrame(0.02f);
        Assert.Equal(main.transform.position, second.transform.position);
        Assert.Equal(20f, second.transform.eulerAngles.y, 3);
        Assert.Equal(10f, second.transform.eulerAngles.x, 3);
        Assert.Equal(40f, second.GetComponent<Camera>().fieldOfView);
        Assert.Equal(CameraClearFlags.Nothing, second.GetComponent<Camera>().clearFlags);
    }
}
