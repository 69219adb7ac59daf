/*
 * Tests SDKManager against the stub engine, whose screen is the console. Play routes Console
 * output into a fresh StringWriter while one call runs, and each test looks for the lines that
 * AndroidJavaObject.Call and Text.text write there. Ad types 1 and 2 must reach the Android side
 * and type 3 must not.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class SDKManagerTests
{
    static string Play(Action call)
    {
        StringWriter screen = new StringWriter();
        Console.SetOut(screen);
        call();
        return screen.ToString();
    }

    [Fact]
    public void AdShowRequestAsksTheActivityByType()
    {
        Assert.Contains("Android: UShowBanner()", Play(() => SDKManager.GetInstance().AdShowRequest_Unity(1)));
        Assert.Contains("Android: UShowInterstitialAd(7)", Play(() => SDKManager.GetInstance().AdShowRequest_Unity(2, 7)));
        Assert.DoesNotContain("Android:", Play(() => SDKManager.GetInstance().AdShowRequest_Unity(3)));
    }

    [Fact]
    public void QuitCallsUQuitGameOnlyOnAndroid()
    {
        // The platform is shared static state, so it is set back before any assertion can fail and
        // leave the other tests off Android.
        Application.platform = RuntimePlatform.LinuxPlayer;
        string elsewhere = Play(() => SDKManager.GetInstance().Quit_Unity());
        Application.platform = RuntimePlatform.Android;
        Assert.Equal("", elsewhere);
        Assert.Contains("Android: UQuitGame(", Play(() => SDKManager.GetInstance().Quit_Unity()));
    }

    [Fact]
    public void OnAdClickSentByNameShowsItOnTheCanvas()
    {
        new GameObject("Canvas").tag = "Canvas";
        new GameObject("GameObject").AddComponent<SDKManager>();
        Assert.Contains("Text: onAdClick", Play(() => GameObject.Find("SDKManager").SendMessage("onAdClick", "banner")));
    }
}
