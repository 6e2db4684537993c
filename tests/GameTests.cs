/*
 * Checks the game's scripts against the stubbed engine. Captured console output shows which Java
 * calls and scene loads happen, and PlayerPrefs holds the save.
 */
using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

// One class, so the tests that share the engine's static state run one at a time.
public class GameTests
{
    /// <summary>
    /// The stubbed Debug.Log writes through Console, so only lines logged after this call reach the
    /// returned writer.
    /// </summary>
    static StringWriter Output()
    {
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        return output;
    }

    [Fact]
    public void RewardedVideoRunsTheCallbackUntilRemoved()
    {
        int rewards = 0;
        AndroidTool.AdCallBack reward = () => rewards++;
        AndroidTool.single.CallAdEvent(AndroidToolEnum.None, reward);
        Assert.Equal(1, rewards);
        AndroidTool.single.RemoveEvent(AndroidToolEnum.None, reward);
        // "0" is the value of None, the enum's only member. The stub invokes with
        // DoNotWrapExceptions, so Assert.Throws sees Exception itself rather than a
        // TargetInvocationException.
        Exception e = Assert.Throws<Exception>(() => AndroidTool.single.gameObject.SendMessage("AdSuccessCallBack", "0"));
        Assert.Contains("None", e.Message);
    }

    [Fact]
    public void EachAndroidCallReachesItsJavaMethod()
    {
        AndroidTool tool = AndroidTool.single;
        // Calls and methods pair by index, so TimerAD must reach YinSiXieYi and Banner the
        // lowercase banner.
        Action[] calls = { tool.Ad2Func, tool.KeFu, tool.MoreGame, tool.ExitCallBack, tool.QuanPingShiPing, tool.TimerAD, tool.Banner };
        string[] methods = { "ChaPing", "KeFu", "MoreGame", "U3DToAndroidExit", "QuanPingShiPing", "YinSiXieYi", "banner" };
        for (int i = 0; i < calls.Length; i++)
        {
            StringWriter output = Output();
            calls[i]();
            Assert.Contains("Java " + methods[i] + "()", output.ToString());
        }
    }

    [Fact]
    public void MenuPlaysTheSavedLevelAndResets()
    {
        PlayerPrefs.DeleteAll();
        GameObject menu = new GameObject("Menu");
        FirsetScene scene = menu.AddComponent<FirsetScene>();
        StringWriter output = Output();
        menu.SendMessage("Start", null);
        scene.Play();
        PlayerPrefs.SetInt("CurrentLevel", 2);
        menu.SendMessage("Start", null);
        scene.Play();
        scene.ResetGame();
        Assert.Equal(0, PlayerPrefs.GetInt("CurrentLevel"));
        scene.kefu();
        scene.moregame();
        scene.yinsi();
        // Play must load the saved level plus one: 1 for the cleared save, then 3 once
        // CurrentLevel is 2. ResetGame then loads 0, and \S+ accepts whatever single word yinsi
        // logs.
        Assert.Matches(@"LoadScene 1\s+LoadScene 3\s+LoadScene 0\s+Kefu\s+Java KeFu\(\)\s+MoreGame\s+Java MoreGame\(\)\s+\S+\s+Java YinSiXieYi\(\)", output.ToString());
    }

    [Fact]
    public void OnlyTheSelectedHatIsShown()
    {
        PlayerPrefs.SetInt("SelectedCharactere", 1);
        GameObject scene = new GameObject("Hats");
        HatManager manager = scene.AddComponent<HatManager>();
        GameObject[] hats = { new GameObject("hat0"), new GameObject("hat1"), new GameObject("hat2") };
        // Awake already ran inside AddComponent, so the field is filled between it and Start.
        typeof(HatManager).GetField("hats", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(manager, hats);
        scene.SendMessage("Start", null);
        Assert.Equal(new[] { false, true, false }, Array.ConvertAll(hats, hat => hat.activeSelf));
    }
}
