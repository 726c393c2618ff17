/*
 * Drives the menu scenes through the GameTest harness and checks what they show and do. Each test
 * starts the game or the main menu, advances the engine with Step or Wait, clicks views found in
 * the scene, and asserts on label texts, on flags set by delegate lambdas, and on whether a quit
 * was requested. Dialogs come from ComponentConstant. After a dialog is created, the engine is
 * stepped or waited before its view is read or clicked.
 */
using UnityEngine;
using Xunit;

public class MenuTest : GameTest
{
    // the main menu, as the preload scene shows it
    [Fact]
    public void StartReachesTheMainMenuWhoseDeadlineDialogQuits()
    {
        // With the sound switch off in the prefs, the Welcome screen's sound is already disabled
        // after one step.
        PlayerPrefs.SetInt("sound_switch", 0);
        Engine.LoadScene("Welcome");
        Engine.Step();
        Assert.False(Find<Welcome>().sound.enabled);
        // Four seconds let the welcome screen hand over to CommonScene, where the main menu and a
        // start-up dialog are both up.
        Engine.Wait(4f);
        Assert.Equal("CommonScene", Application.loadedLevelName);
        PrimaryView view = Find<PrimaryView>();
        Assert.Equal(i18n.GetString(371), view.btnLicenseExam.label.text);
        Assert.Equal(i18n.GetString(388), view.btnOffline.labelSuperscript.text);
        DialogCommonView dialog = Find<DialogCommonView>();
        Assert.Equal(i18n.GetString(557), dialog.content.text);
        // Nothing before cancel on that start-up dialog requests the quit.
        Assert.False(Engine.QuitRequested);
        Click(dialog.btnCancel);
        Assert.True(Engine.QuitRequested);
        AssertNoException();

        // The engine is reset with the harness's prefs so the same dialog comes up again, this
        // time to check that confirm also quits.
        Engine.Reset(prefs);
        StartMenu();
        Click(Find<DialogCommonView>().btnConfirm);
        Assert.True(Engine.QuitRequested);
    }

    [Fact]
    public void BackClosesTheTopDialogAndOnTheMainMenuAsksToExit()
    {
        PrimaryController primary = StartMenu();
        bool cancelled = false;
        // This dialog is stacked on the menu, and only its cancel delegate sets the flag, so the
        // test can see that Escape closed it through cancel.
        DialogCommonController top = ComponentConstant.CreateDialog(SceneConstant.CommonController, primary, "top", null, button => cancelled = true);
        Engine.Step();
        Engine.PressKey(KeyCode.Escape);
        // After half a second the dialog is gone, so the Unity object compares as false.
        Engine.Wait(0.5f);
        Assert.True(cancelled);
        Assert.False(top);
        // The start-up dialog underneath is still present and no quit was requested, so Escape
        // closed only the top dialog.
        Assert.NotNull(Find<DialogCommonView>());
        Assert.False(Engine.QuitRequested);

        // Back on the menu itself opens an exit dialog, read as the last DialogCommonView among
        // the menu's children.
        primary.Back(null);
        Engine.Step();
        DialogCommonView[] dialogs = primary.GetComponentsInChildren<DialogCommonView>();
        DialogCommonView exit = dialogs[dialogs.Length - 1];
        Assert.Equal(i18n.GetString(556), exit.content.text);
        Click(exit.btnConfirm);
        Assert.True(Engine.QuitRequested);
    }

    [Fact]
    public void CommonDialogRunsItsDelegatesAndShowsThePrice()
    {
        PrimaryController primary = StartMenu();
        string done = null;
        // Each call builds a fresh dialog with text 519 and the price of buy info 4, steps once so
        // its view exists, and returns that view.
        DialogCommonView Open()
        {
            DialogCommonController dialog = ComponentConstant.CreateDialog(null, primary, "msg", button => done = "confirm", button => done = "cancel");
            dialog.InitText(519).AppendBuyInfo(BuyInfoModel.GetInfo(4));
            Engine.Step();
            return dialog.GetComponent<DialogCommonView>();
        }
        Click(Open().btnConfirm);
        Assert.Equal("confirm", done);
        Click(Open().btnCancel);
        Assert.Equal("cancel", done);
        // The flag is reset so the close button's effect is not confused with the earlier cancel.
        done = null;
        DialogCommonView view = Open();
        Assert.Equal(i18n.GetString(519), view.title.text);
        // The price of buy info 4 appears as 10000 in one of the panel's labels.
        Assert.Contains(view.panMain.GetComponentsInChildren<UILabel>(), label => "10000" == label.text);
        // Close runs the cancel delegate and destroys the dialog.
        Click(view.btnClose);
        Assert.Equal("cancel", done);
        Assert.False(view);
    }

    [Fact]
    public void AlertHasOneButton()
    {
        PrimaryController primary = StartMenu();
        bool confirmed = false;
        // An alert is given only a confirm delegate and has no cancel button at all.
        DialogCommonView alert = ComponentConstant.CreateAlert(null, primary, "alert", button => confirmed = true, null).GetComponent<DialogCommonView>();
        Engine.Step();
        Assert.False(alert.btnCancel);
        Click(alert.btnConfirm);
        Assert.True(confirmed);
    }

    [Fact]
    public void LoadingDialogClosesItselfAfterItsTime()
    {
        PrimaryController primary = StartMenu();
        bool closed = false;
        // This loading dialog is set to two seconds. Escape and a click on its mask at one second
        // leave it open, and by 2.5 s it has closed itself and run its delegate.
        DialogLoadingController loading = ComponentConstant.CreateDialogLoading(null, null, primary, "wait", false, 2, button => closed = true);
        Engine.Wait(1f);
        Engine.PressKey(KeyCode.Escape);
        Click(loading.GetComponent<DialogLoadingView>().mask);
        Assert.True(loading);
        Engine.Wait(1.5f);
        Assert.True(closed);
        Assert.False(loading);
    }

    [Fact]
    public void TitleBarShowsTheNewCount()
    {
        PrimaryView view = StartMenu().GetComponent<PrimaryView>();
        // Coins added straight to the settings reach the title bar through the widget's update
        // call.
        GameSettings.AddCountCoin(500);
        TitleBarInfoWidget.UpdateDataAfterGetReward();
        Assert.Equal("500", view.titleBar.labelCoin.text);
    }

    [Fact]
    public void TheGarageGoesBackWhereItCameFrom()
    {
        GuideConstant.FinishGuideTwo();
        PrimaryController primary = StartMenu();
        // The garage is opened from the menu and then replaced by a second garage. Escape must
        // then lead back to the menu, leaving no CarController at all.
        SceneConstant.ReplaceScene(primary, (int)SceneEnum.H, SceneConstant.SCENE_CAR);
        Engine.Wait(1f);
        SceneConstant.ReplaceScene(Find<CarController>(), (int)SceneEnum.H, SceneConstant.SCENE_CAR);
        Engine.Wait(1f);
        Engine.PressKey(KeyCode.Escape);
        Engine.Wait(1f);
        Assert.Null(Find<CarController>());
        Assert.NotNull(Find<PrimaryController>());
        AssertNoException();
    }
}
