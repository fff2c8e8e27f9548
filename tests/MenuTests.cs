/*
 * Plays the menu scene with scripted ad results, sign-in and clicks. The tests check splash
 * timing, rewarded coins and their achievements, the double reward, interstitials, the timed
 * special offer and button movement. Several tests pass one prefs path to more than one run, so
 * values saved by one run (coins, flags, offer start) are read by the next. Tests also seed or
 * read that file as key=value lines.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;
using static Example;

/// <summary>The menu scene's scripts, played through the example.</summary>
public class MenuTests
{
    [Fact]
    public void TheSplashStaysTenSecondsOnTheFirstLoadOnly()
    {
        var output = Play("load menu; wait 9.9; show Splash; wait 0.2; show Splash; load menu; show Splash");
        // The splash is active at 9.9 s and gone at 10.1 s, and the second load in the same run
        // does not show it. The regex keeps the word after active=.
        Assert.Equal(new[] { "True", "False", "False" }, Shown(output, "Splash:").Select(l => Regex.Match(l, "active=(\\w+)").Groups[1].Value));
        // With ads finish issued before the first load, the splash is already inactive 0.1 s in.
        Assert.StartsWith("Splash: active=False", Shown(Play("ads finish; load menu; wait 0.1; show Splash"), "Splash:")[0]);
    }

    [Fact]
    public void AFinishedVideoAddsCoinsAndNoVideoShowsTheToast()
    {
        var prefs = NewPrefs();
        // A finished video gives 200 coins, while skip and none leave 200. With none, the toast
        // bool is true at 0.5 s and false 0.1 s later.
        var output = Play("load menu; ads finish; click CoinsButton; show CoinText; ads skip; click CoinsButton; show CoinText; ads none; click CoinsButton; wait 0.5; show Toast; wait 0.1; show Toast", prefs);
        Assert.Equal(new[] { "Text: text=200", "Text: text=200" }, Shown(output, "Text:"));
        Assert.Equal(new[] { "Animator: state=null bools={toast: True}", "Animator: state=null bools={toast: False}" }, Shown(output, "Animator:"));
        // The coin total is saved under the key ca.
        Assert.Contains("ca=200", File.ReadAllLines(prefs));
    }

    [Fact]
    public void CoinAchievementsAreReportedOnceAndOnlyWhenSignedIn()
    {
        // Both ids are compared only as literal output text.
        const string coinedIt = "ReportProgress CgkIoqSw6vIdEAIQCg 100", jackpot = "ReportProgress CgkIoqSw6vIdEAIQCQ 100";
        var prefs = NewPrefs("ca=4800\n");
        // Starting from 4800, two rewarded clicks report this achievement once and store
        // CoinedIt=1. The next run starts from 19800 with CoinedIt already set, so only the other
        // achievement is reported.
        Assert.Equal(1, Count(Play("signin; ads finish; load menu; click CoinsButton; click CoinsButton", prefs), coinedIt));
        Assert.Contains("CoinedIt=1", File.ReadAllLines(prefs));
        File.WriteAllText(prefs, "ca=19800\nCoinedIt=1\n");
        var output = Play("signin; ads finish; load menu; click CoinsButton; click CoinsButton", prefs);
        Assert.Equal((1, 0), (Count(output, jackpot), Count(output, coinedIt)));
        // Without signin, nothing is reported even at 19800.
        Assert.DoesNotContain("ReportProgress", Play("ads finish; load menu; click CoinsButton", NewPrefs("ca=19800\n")));
    }

    [Fact]
    public void DoubleRewardIsSetByAFinishedVideoOnly()
    {
        var prefs = NewPrefs();
        Play("ads none; load menu; click InitAdsButton; click DoubleRewardButton", prefs);
        // The file may never be created by a run that saves nothing, so both a missing file and a
        // file without the key pass.
        Assert.False(File.Exists(prefs) && File.ReadAllText(prefs).Contains("DoubleCoins"));
        Play("ads finish; load menu; click InitAdsButton; click DoubleRewardButton", prefs);
        Assert.Contains("DoubleCoins=1", File.ReadAllLines(prefs));
    }

    [Fact]
    public void OneInterstitialKeeperShowsAdsUnlessAdsAreRemoved()
    {
        var output = Play("load menu; click AdsButton; load menu; click AdsButton");
        // Two loads with one click each must show 2 interstitials and cache 3. A seeded na=1 then
        // suppresses showing.
        Assert.Equal((2, 3), (Count(output, "interstitial shown"), Count(output, "interstitial cached")));
        Assert.DoesNotContain("interstitial shown", Play("load menu; click AdsButton", NewPrefs("na=1\n")));
    }

    [Fact]
    public void TheSpecialOfferCountsDownResumesAndEnds()
    {
        var prefs = NewPrefs();
        // 0.1 s after the offer starts, the time left reads hours:59:5x, with the hours one of 11
        // to 71 in steps of 12. For example, a 12-hour offer shows 11:59:5x.
        Assert.Matches("Text: text=(11|23|35|47|59|71):59:5\\d", Shown(Play("load menu; wait 0.1; show OfferTimeLeft", prefs), "Text:")[0]);
        var saved = File.ReadAllLines(prefs);
        Assert.Contains("OFFER_AVAIL=1", saved);
        var output = Play("load menu; wait 0.1; show OfferTimeLeft; key F10", prefs);
        Assert.Contains("Found an old offer!", output);
        // The second run finds the saved offer and keeps its start unchanged; after key F10 the
        // saved flag is 0.
        Assert.Equal(saved.Single(l => l.StartsWith("OFFER_START")), File.ReadAllLines(prefs).Single(l => l.StartsWith("OFFER_START")));
        Assert.Contains("OFFER_AVAIL=0", File.ReadAllLines(prefs));

        // The invariant culture keeps the seeded start text independent of the machine's culture.
        // Started 13 hours ago with a 12-hour duration, the offer has ended: the text stays null
        // and the flag is cleared.
        var start = DateTime.Now.AddHours(-13).ToString(CultureInfo.InvariantCulture);
        var expired = NewPrefs($"OFFER_AVAIL=1\nOFFER_DUR=12\nOFFER_START={start}\n");
        Assert.Equal("Text: text=null", Shown(Play("load menu; wait 0.1; show OfferTimeLeft", expired), "Text:")[0]);
        Assert.Contains("OFFER_AVAIL=0", File.ReadAllLines(expired));
    }

    [Fact]
    public void TheMenuButtonsSlideToTheirStopsAndTransitionIn()
    {
        var output = Play("load menu; show OptionsButton; set PlayButton ButtonPlayScript.buttonOneUp True; wait 1; show PlayButton; wait 1; show PlayButton; " +
            "set PlayButton ButtonPlayScript.buttonOneUp False; set PlayButton ButtonPlayScript.buttonUpDown True; wait 2; show PlayButton");
        // Skip(1) drops the OptionsButton line. y[0] and y[1] are taken 1 s and 2 s into
        // buttonOneUp, and y[2] after 2 s of buttonUpDown. The regex takes the y from "(0, y)".
        var y = Shown(output, "RectTransform: anchoredPosition=").Skip(1).Select(l => float.Parse(Regex.Match(l, "\\(0, ([-\\d.]+)\\)").Groups[1].Value, CultureInfo.InvariantCulture)).ToArray();
        // Equal readings one second apart show the button has stopped within 6.65 of 81.8, and the
        // later reading must lie within 6.65 below -100.
        Assert.InRange(y[0], 81.8f, 81.8f + 6.65f);
        Assert.Equal(y[0], y[1]);
        Assert.InRange(y[2], -100f - 6.65f, -100f);
        Assert.Contains("Animator: state=ButtonTransitionIn", output);
    }
}
