/*
 * Drives the example in this process through Program.Run and reads scene objects directly.
 * Commands therefore act on one shared engine state, and the tests can set IAPScript's static
 * flags and PlayerPrefs between steps. A sheet counts as open at local y 0 and closed at -1000,
 * with its black page active only while open. Each congrats flag is cleared once its sheet has
 * shown.
 */
using System;
using UnityEngine;
using Xunit;

/// <summary>
/// The offer and coins-bought sheets in this process, through the example's menu scene: a purchase
/// is not granted by anything in a run, so the tests raise IAPScript's flags in their own code.
/// </summary>
public class SheetTests
{
    /// <summary>
    /// Runs before the first test of the class, so every run in this process saves to one new temp
    /// prefs path.
    /// </summary>
    static SheetTests() => Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", Example.NewPrefs());

    static float Y(string name) => Engine.Find(name).transform.localPosition.y;
    static bool Active(string name) => Engine.Find(name).activeSelf;

    [Fact]
    public void TheOfferSheetOpensClosesAndPlaysItsCongratsOnce()
    {
        Program.Run("load menu");
        Program.Run("click OfferButton");
        Program.Run("wait 0.6");
        Assert.Equal((0f, true), (Y("OfferSheetPanel"), Active("OfferBlackPage")));
        Program.Run("click OfferCrossButton");
        Program.Run("wait 0.6");
        Assert.Equal((-1000f, false), (Y("OfferSheetPanel"), Active("OfferBlackPage")));

        // The flag is raised while the menu is loaded. After 0.6 s the panel is up and the flag
        // has been reset.
        IAPScript.OfferCongrats = true;
        Program.Run("wait 0.6");
        Assert.Equal((0f, true, false), (Y("OfferCongratsPanel"), Active("OfferBlackPage"), IAPScript.OfferCongrats));
        Program.Run("click OfferCongratsCrossButton");
        Program.Run("wait 0.6");
        Assert.Equal((-1000f, false, false, false), (Y("OfferCongratsPanel"), Active("OfferBlackPage"), Active("SpecialOfferBox"), Active("OfferProp")));

        // Reloading brings the offer box and prop back.
        Program.Run("load menu");
        Assert.True(Active("SpecialOfferBox") && Active("OfferProp"));
        // Setting OfferPromp to 1 hides both within 0.1 s. It is set back to 0 because these prefs
        // are shared by later runs in this process.
        PlayerPrefs.SetInt("OfferPromp", 1);
        Program.Run("wait 0.1");
        Assert.False(Active("SpecialOfferBox") || Active("OfferProp"));
        PlayerPrefs.SetInt("OfferPromp", 0);
    }

    [Fact]
    public void TheCoinsBoughtSheetShowsOnceAndCloses()
    {
        Program.Run("load menu");
        // This follows the same pattern for bought coins: the raised flag opens GotPointsPanel and
        // is then cleared, and the cross button closes it.
        IAPScript.GetcoinsCongrats = true;
        Program.Run("wait 0.6");
        Assert.Equal((0f, true, false), (Y("GotPointsPanel"), Active("StoreBlackPage"), IAPScript.GetcoinsCongrats));
        Program.Run("click GotPointsCrossButton");
        Program.Run("wait 0.6");
        Assert.Equal((-1000f, false), (Y("GotPointsPanel"), Active("StoreBlackPage")));
    }
}
