/*
 * Tests for the view lifecycle, the state watcher, the timed show, hide and close transitions, and
 * the lost-fish panel, each starting from LoadLevel("Test"). Watcher and RecordingView are small
 * subclasses that open protected members: Watcher forwards to onStateChange, and RecordingView
 * logs each lifecycle hook and exposes the UiParam it was shown with. Host.RunFrame moves frames
 * forward, and the assertions treat its argument as seconds elapsed. Destroyed objects are
 * detected through Unity's overloaded == null.
 */
using System.Collections.Generic;
using System.Globalization;
using BeldeVia.Common;
using BeldeVia.Ui;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class UiTests
{
    class Watcher : LUStateWatcher
    {
        /// <summary>
        /// Forwards to the protected onStateChange so the test can drive state changes directly.
        /// </summary>
        public void Change(int state) { onStateChange(state); }
    }

    /// <summary>
    /// Records each lifecycle hook in order, so tests can check which ones ran and when.
    /// </summary>
    class RecordingView : LBaseView
    {
        public List<string> Calls = new List<string>();
        protected override void onShow() { Calls.Add("show"); }
        protected override void onHide() { Calls.Add("hide"); }
        protected override void onClose() { Calls.Add("close"); }
        public LUiParam Param { get { return UiParam; } }
    }

    [Fact]
    public void ViewKeepsTheParameterItIsShownWith()
    {
        Application.LoadLevel("Test");
        RecordingView view = new GameObject("View").AddComponent<RecordingView>();
        LUiParam param = new LUiParam();
        // ShowUI hands the parameter to the view, which keeps that same instance.
        Singleton<LUiManager>.Instance.ShowUI(view, param);
        Assert.Same(param, view.Param);
    }

    [Fact]
    public void StateWatcherExitsOldEntersNewAndUpdatesOnFixedUpdate()
    {
        Application.LoadLevel("Test");
        Watcher watcher = new GameObject("Watcher").AddComponent<Watcher>();
        List<string> calls = new List<string>();
        // The watcher starts in state 0. Moving to 1 calls exit on 0 and then enter on 1, and a
        // repeated move to the current state does nothing; the handler for 2 is never invoked in
        // this sequence.
        watcher.InitState(2);
        watcher.AddStateEvent(0, t => calls.Add("0" + t));
        watcher.AddStateEvent(1, t => calls.Add("1" + t));
        watcher.AddStateEvent(2, t => calls.Add("ignored"));
        watcher.Change(1);
        watcher.Change(1);
        Assert.Equal(new[] { "0eExit", "1eEnter" }, calls);
        // Each fixed step calls eUpdate on the current state, and setting IsPause stops that.
        Host.RunFrame(0.02f);
        Assert.Equal("1eUpdate", calls[2]);
        watcher.IsPause = true;
        Host.RunFrame(0.02f);
        Assert.Equal(3, calls.Count);
    }

    [Fact]
    public void ScreenShowsHidesAndClosesWhenItsActionCompletes()
    {
        Application.LoadLevel("Test");
        GameObject go = new GameObject("View");
        RecordingView view = go.AddComponent<RecordingView>();
        // One action serves both show and close, and with IsHideActive the object is switched off
        // once hidden.
        view.ShowAction = view.CloseAction = go.AddComponent<LUUiAction>();
        view.IsHideActive = true;
        go.SetActive(false);

        // Showing an inactive view activates it at scale 0. The action takes 0.3 seconds, so 0.15
        // seconds in the scale is 0.5, and onShow runs only when the action finishes.
        view.Show(null);
        Assert.True(go.activeSelf);
        Assert.Equal(0f, go.transform.localScale.x);
        Host.RunFrame(0.15f);
        Assert.Equal(0.5f, go.transform.localScale.x, 3);
        Assert.Empty(view.Calls);
        Host.RunFrame(0.15f);
        Assert.Equal(new[] { "show" }, view.Calls);

        // Hide plays the action in reverse: halfway through the object is still active at scale
        // 0.5, and at the end onHide runs and the object goes inactive.
        view.Hide();
        Host.RunFrame(0.15f);
        Assert.True(go.activeSelf);
        Assert.Equal(0.5f, go.transform.localScale.x, 3);
        Host.RunFrame(0.15f);
        Assert.Equal("hide", view.Calls[1]);
        Assert.False(go.activeSelf);

        view.Show(null);
        Host.RunFrame(0.3f);
        // Close runs the same action and destroys the object once it completes.
        view.Close();
        Host.RunFrame(0.3f);
        Assert.Equal("close", view.Calls[3]);
        Assert.True(go == null);

        // With no ShowAction the show takes effect at once. The hide runs from 1 to 0 over 0.3
        // seconds, so after 0.1 seconds the scale is 1 - 0.1/0.3 = 2/3.
        GameObject other = new GameObject("Other");
        RecordingView screen = other.AddComponent<RecordingView>();
        screen.CloseAction = other.AddComponent<LUUiAction>();
        screen.CloseAction.From = 1f;
        screen.CloseAction.To = 0f;
        screen.IsHideActive = true;
        screen.Show(null);
        screen.Hide();
        Host.RunFrame(0.1f);
        Assert.Equal(2f / 3f, other.transform.localScale.x, 3);
        Host.RunFrame(0.2f);
        Assert.False(other.activeSelf);
        // Closing an already hidden view calls onClose and destroys it at once.
        screen.Close();
        Assert.Equal(new[] { "show", "hide", "close" }, screen.Calls);
        Assert.True(other == null);
    }

    [Fact]
    public void ManagerHidesTheLastViewAndShowsItAgainOnClose()
    {
        Application.LoadLevel("Test");
        RecordingView first = new GameObject("First").AddComponent<RecordingView>();
        RecordingView second = new GameObject("Second").AddComponent<RecordingView>();
        first.IsHideActive = true;
        LUiManager manager = Singleton<LUiManager>.Instance;
        LUiParam param = new LUiParam();
        // Opening second records first as its LastUi, and because first has IsHideActive it is
        // hidden and deactivated.
        manager.ShowUI(first, param);
        manager.ShowUI(second, null);
        Assert.Same(first, second.LastUi);
        Assert.False(first.gameObject.activeSelf);

        // Closing second destroys it and shows first again with the parameter first was originally
        // shown with.
        second.onCloseClick();
        Assert.True(second == null);
        Assert.True(first.IsShow && first.gameObject.activeSelf);
        Assert.Equal(new[] { "show", "hide", "show" }, first.Calls);
        Assert.Same(param, first.Param);
        // CloseUI(false) closes the remaining view.
        manager.CloseUI(false);
        Assert.True(first == null);
    }

    [Fact]
    public void LoseFishInfoShowsTheFishItsLengthStarsAndSwimmingModel()
    {
        // Invariant culture fixes the decimal point in "85.00cm".
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        Application.LoadLevel("Test");
        UiLoseFishInfo ui = new GameObject("UiLoseFishInfo").AddComponent<UiLoseFishInfo>();
        ui.LbFishName = new GameObject("Name").AddComponent<Text>();
        ui.LbLength = new GameObject("Length").AddComponent<Text>();
        ui.starBar = new GameObject("Stars").AddComponent<LUiStepBar>();
        // Five star slots are created for the step bar to switch on or off.
        for (int i = 0; i < 5; i++)
            new GameObject("Star").transform.SetParent(ui.starBar.transform);
        TargetFishInfo.currentFish = Singleton<LDataManager>.Instance.GetCfgDataElement<LCfgFishData>("FishData", 1002);
        // A length of 0.85 is expected to show as 85.00cm, that is, scaled by 100 and printed to
        // two places.
        TargetFishInfo.m_fFishLength = 0.85f;

        ui.Show(null);
        Assert.Equal("Bluefin Tuna", ui.LbFishName.text);
        Assert.Equal("85.00cm", ui.LbLength.text);
        // For this fish, the fourth star is expected on and the fifth off.
        Assert.True(ui.starBar.transform.GetChild(3).gameObject.activeSelf);
        Assert.False(ui.starBar.transform.GetChild(4).gameObject.activeSelf);
        // The model is spawned as the panel's first child on layer 5, with ani_swim playing on
        // loop.
        GameObject model = ui.transform.GetChild(0).gameObject;
        Assert.Equal("fish_tuna(Clone)", model.name);
        Assert.Equal(5, model.layer);
        Animation anim = model.GetComponent<Animation>();
        Assert.True(anim.IsPlaying("ani_swim"));
        Assert.Equal(WrapMode.Loop, anim["ani_swim"].wrapMode);

        // Hiding the panel removes the model.
        ui.Hide();
        Assert.Equal(0, ui.transform.childCount);
    }
}
