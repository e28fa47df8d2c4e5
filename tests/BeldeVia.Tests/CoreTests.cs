/*
 * Unit tests for the logging switch, frame-driven timers, clock-driven animations, a smoothing
 * window, the singleton holder, lesson state and the utility helpers. CaptureLog redirects console
 * output, and several tests use it to check printed text, including failure messages from
 * UnityUtil. Tests that change static state, such as LDebug.IsDebug and the current lesson, put it
 * back afterwards because that state outlives each test. The animation tests depend on wall-clock
 * time passing through Thread.Sleep, so their sleeps leave wide margins around the durations under
 * test.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using BeldeVia.Debuger;
using UnityEngine;
using Xunit;

// The engine stand-in's scene, clock and log are shared, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class CoreTests
{
    /// <summary>
    /// Sends Console.Out to a buffer while the action runs and returns whatever was written; the
    /// finally restores the old writer even if the action throws, so a failed assertion inside
    /// cannot leave later tests writing into this buffer.
    /// </summary>
    internal static string CaptureLog(Action action)
    {
        TextWriter old = Console.Out;
        StringWriter writer = new StringWriter();
        Console.SetOut(writer);
        try { action(); } finally { Console.SetOut(old); }
        return writer.ToString();
    }

    [Fact]
    public void LDebugPrefixesTheTitleAndIsSilentWhenSwitchedOff()
    {
        // A title is wrapped in brackets before the message, a null title adds nothing, and
        // warnings and errors get their own word prefix; carriage returns are stripped so the
        // expected text holds under either newline convention.
        Assert.Equal("[Net]lost\nWarning: plain\nError: [Io]fail\n", CaptureLog(() =>
        {
            LDebug.Log("lost", "Net");
            LDebug.LogW("plain", null);
            LDebug.LogE("fail", "Io");
        }).Replace("\r", ""));
        // IsDebug is static, so the finally restores it even when the silent-output assertion
        // fails.
        LDebug.IsDebug = false;
        try { Assert.Equal("", CaptureLog(() => { LDebug.Log("a"); LDebug.LogW("b"); LDebug.LogE("c", "t"); })); }
        finally { LDebug.IsDebug = true; }
    }

    [Fact]
    public void TimerFiresAfterItsTimeAndObeysStopResetReleaseAndIdCase()
    {
        MyTimerManager timers = new MyTimerManager();
        int fired = 0, removed = 0;
        // The timer is set for 1 second; the assertions expect no call after two Update calls and
        // one call on the third.
        timers.CreateTimer("Bite", 1f, () => fired++);
        Host.RunFrame(0.6f);
        timers.Update();
        timers.Update();
        Assert.Equal(0, fired);
        timers.Update();
        Assert.Equal(1, fired);

        // IDs are matched regardless of case, so "BITE", "bite" and "bITe" all address the timer
        // created as "Bite".
        timers.StopTimer("BITE");
        timers.Update();
        Assert.Equal(1, fired);
        timers.ResetTimer("bite");
        timers.Update();
        Assert.Equal(1, fired);
        // Creating a timer again under an existing ID keeps the first callback: the count rises to
        // 2, not 101.
        timers.CreateTimer("bITe", 0f, () => fired += 100);
        timers.Update();
        timers.Update();
        Assert.Equal(2, fired);

        // The removal callback runs on the next Update, and the assertions then still expect one
        // more call of the timer's own callback.
        timers.ReleaseTimer("Bite", () => removed++);
        timers.Update();
        Assert.Equal(1, removed);
        timers.Update();
        Assert.Equal(3, fired);
    }

    [Fact]
    public void RepeatAnimationWrapsToZeroAndCallsResetAfter()
    {
        List<float> values = new List<float>();
        int wraps = 0;
        // The clip lasts 0.2 seconds; Update reports nothing until Play is called.
        RepeatAnimation ani = new RepeatAnimation(0.2f, v => values.Add(v));
        ani.SetAni(v => values.Add(v), () => wraps++);
        ani.Update();
        Assert.Empty(values);
        ani.Play();
        Thread.Sleep(50);
        ani.Update();
        Assert.InRange(values[0], 0.01f, 0.99f);
        // About 0.3 seconds in, the clip has passed its 0.2-second length, so the reported value
        // wraps to exactly 0 and the reset callback runs once.
        Thread.Sleep(250);
        ani.Update();
        Assert.Equal(0f, values[1]);
        Assert.Equal(1, wraps);
        // After Stop, Update reports nothing, so only the two values already recorded remain.
        ani.Stop();
        ani.Update();
        Assert.Equal(2, values.Count);
    }

    [Fact]
    public void TimeAnimationShowsAndReversesMidway()
    {
        List<string> events = new List<string>();
        // Each event is logged as "action:value" with the value at one decimal, so order and end
        // values are easy to check.
        TimeAnimation ani = new TimeAnimation(0.5f, (v, a) => events.Add(a + ":" + v.ToString("0.0")));
        ani.Show(true);
        Assert.Equal("BeginShow:0.0", events[0]);
        // A second Show(true) while a show is already under way emits nothing.
        ani.Show(true);
        Assert.Single(events);
        Thread.Sleep(40);
        ani.Update();
        Assert.StartsWith("Moving:", events[1]);
        // Reversing midway first closes the show with EndShow and then opens the hide with
        // BeginHide, both within this one call.
        ani.Show(false);
        Assert.StartsWith("EndShow:", events[2]);
        Assert.StartsWith("BeginHide:", events[3]);
        // 600 ms outlasts the 0.5-second clip, so a single Update ends the hide at 0.0.
        Thread.Sleep(600);
        ani.Update();
        Assert.Equal("EndHide:0.0", events[4]);
        Assert.True(ani.IsHideComplete);
        // ShowJust jumps straight to the shown end without waiting and logs two events, the second
        // being EndShow:1.0.
        ani.ShowJust();
        Assert.True(ani.IsShowComplete);
        Assert.Equal("EndShow:1.0", events[6]);
        Thread.Sleep(550);
        // ForcedShow starts a show again even though the shown state is already complete, so the
        // next Update reports movement.
        ani.ForcedShow();
        Thread.Sleep(20);
        ani.Update();
        Assert.StartsWith("Moving:", events[8]);
    }

    [Fact]
    public void SmoothVector2AveragesOnlyItsWindow()
    {
        // With a window of 2, after three adds only (2,2) and (4,6) remain, averaging to (3,4); an
        // empty window yields NaN.
        SmoothVector2 smooth = new SmoothVector2(2);
        smooth.Add(new Vector2(10f, 0f));
        smooth.Add(new Vector2(2f, 2f));
        smooth.Add(new Vector2(4f, 6f));
        Assert.Equal(3f, smooth.Get().x);
        Assert.Equal(4f, smooth.Get().y);
        smooth.Clear();
        Assert.True(float.IsNaN(smooth.Get().x));
    }

    [Fact]
    public void SingletonGivesOneSharedInstance()
    {
        Assert.Same(Singleton<List<int>>.Instance, Singleton<List<int>>.Instance);
    }

    [Fact]
    public void LessonEndOnlyAtTheLastLesson()
    {
        // The default lesson is not the last one; the final line sets a non-final lesson again
        // because the field is static.
        Assert.False(UserInfo.LessonEnd);
        UserInfo.eCurrLesson_InGame = UserInfo.LessonInGame.LessonEnd;
        Assert.True(UserInfo.LessonEnd);
        UserInfo.eCurrLesson_InGame = UserInfo.LessonInGame.LessonFishingOnce;
    }

    [Fact]
    public void LogDataShowsMessageThenStack()
    {
        // Labels is shared across tests, so it is cleared before Show records the message and then
        // the stack trace.
        GUILayout.Labels.Clear();
        logdata.Init("boom", "at Reel()").Show();
        Assert.Equal(new[] { "boom", "at Reel()" }, GUILayout.Labels);
    }

    [Fact]
    public void UnityUtilParsesClampsAndRatios()
    {
        // Lines split on \n only, so b keeps its trailing \r and the later a=4 wins over the
        // earlier a; the line without '=' and the one with an empty key leave no entry, which
        // gives two keys.
        Dictionary<string, string> kv = UnityUtil.ParsingKV("a=1=2\nnokey\n=x\nb=3\r\na=4");
        Assert.Equal("4", kv["a"]);
        Assert.Equal("3\r", kv["b"]);
        Assert.Equal(2, kv.Count);

        // A null string or a start at the end gives "", and a length running past the end is cut
        // to what remains.
        Assert.Equal("", UnityUtil.SafeSubstring(null, 0, 1));
        Assert.Equal("", UnityUtil.SafeSubstring("abc", 3, 1));
        Assert.Equal("bc", UnityUtil.SafeSubstring("abc", 1, 10));
        Assert.Equal("b", UnityUtil.SafeSubstring("abc", 1, 1));

        // GetRatio places the value within min..max, so (15-10)/(20-10) gives 0.5; values outside
        // the range are clamped to 0 or 1.
        Assert.Equal(0.5f, UnityUtil.GetRatio(15f, 10f, 20f));
        Assert.Equal(0f, UnityUtil.GetRatio(5f, 10f, 20f));
        Assert.Equal(1f, UnityUtil.GetRatio(25f, 10f, 20f));
        // GetRatioInt divides by max and clamps the result; a zero max logs "max == 0" and returns
        // 1.
        Assert.Equal(0.25f, UnityUtil.GetRatioInt(1, 4));
        Assert.Equal(1f, UnityUtil.GetRatioInt(5, 4));
        Assert.Equal(0f, UnityUtil.GetRatioInt(-1, 4));
        Assert.Contains("max == 0", CoreTests.CaptureLog(() => Assert.Equal(1f, UnityUtil.GetRatioInt(3, 0))));

        // SetLimitValue also clamps to 0..1, and for 3 within 1..4 it is expected to give 0.5.
        Assert.Equal(0f, UnityUtil.SetLimitValue(0.5f, 1f, 4f));
        Assert.Equal(0.5f, UnityUtil.SetLimitValue(3f, 1f, 4f));
        Assert.Equal(1f, UnityUtil.SetLimitValue(9f, 1f, 4f));
    }

    [Fact]
    public void UnityUtilFindsChildren()
    {
        // LoadLevel("Test") starts a new scene before the Root > Mid > Leaf chain is built.
        Application.LoadLevel("Test");
        GameObject root = new GameObject("Root");
        GameObject mid = new GameObject("Mid");
        GameObject leaf = new GameObject("Leaf");
        mid.transform.SetParent(root.transform);
        leaf.transform.SetParent(mid.transform);
        Camera cam = leaf.AddComponent<Camera>();

        // FindRecursively returns the component on the named descendant, and null when the named
        // object has no such component.
        Assert.Same(cam, UnityUtil.FindRecursively<Camera>(root, "Leaf"));
        Assert.Null(UnityUtil.FindRecursively<Camera>(root, "Root"));
        Assert.Null(UnityUtil.FindRecursively<Camera>(root, "Mid"));
        Transform found;
        // GetChild also matches the starting transform itself, and on a miss it sets found to
        // null.
        Assert.True(UnityUtil.GetChild(root.transform, "Root", out found));
        Assert.Same(root.transform, found);
        Assert.True(UnityUtil.GetChild(root.transform, "Leaf", out found));
        Assert.Same(leaf.transform, found);
        Assert.False(UnityUtil.GetChild(root.transform, "None", out found));
        Assert.Null(found);

        // The mark is parented under Mid at the given local position and is a new instance, not
        // the loaded resource.
        GameObject mark = UnityUtil.LoadQuestMark(mid.transform, new Vector3(1f, 2f, 3f));
        Assert.Same(mid.transform, mark.transform.parent);
        Assert.Equal(2f, mark.transform.localPosition.y);
        Assert.NotSame(Resources.Load("UI/Common/QuestMark"), mark);
    }

    [Fact]
    public void UnityUtilSavesBytesAndReadsJsonFields()
    {
        // The file goes under persistentDataPath and is deleted again before the test ends.
        string path = Path.Combine(Application.persistentDataPath, "save.bin");
        Assert.True(UnityUtil.SaveBytes(new byte[] { 1, 2, 3 }, path));
        Assert.True(UnityUtil.IsExistsFile(path));
        Assert.Equal(new byte[] { 1, 2, 3 }, File.ReadAllBytes(path));
        File.Delete(path);
        Assert.False(UnityUtil.IsExistsFile(path));
        // A path that runs through an existing file cannot be created, so SaveBytes returns false
        // and logs "SaveBytes fail".
        Assert.Contains("SaveBytes fail", CaptureLog(() => Assert.False(UnityUtil.SaveBytes(new byte[1], Path.Combine(path, "no", "dir")))));

        // GetFieldSafe returns string fields only; a numeric or absent field gives "".
        JSONObject json = new JSONObject("{\"name\":\"Bass\",\"size\":3}");
        Assert.Equal("Bass", UnityUtil.GetFieldSafe(json, "name"));
        Assert.Equal("", UnityUtil.GetFieldSafe(json, "size"));
        Assert.Equal("", UnityUtil.GetFieldSafe(json, "none"));
    }
}
