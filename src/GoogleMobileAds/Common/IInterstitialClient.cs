/*
 * Interstitial ad client: it is created for an ad unit id, loaded with a request, checked with
 * IsLoaded, then shown and destroyed. Five events report loading, failure, opening, closing and
 * leaving the app.
 */
using System;

namespace GoogleMobileAds.Common
{
  using GoogleMobileAds.Api;

  public interface IInterstitialClient
  {
    event EventHandler<EventArgs> OnAdLoaded;

    event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

    event EventHandler<EventArgs> OnAdOpening;

    event EventHandler<EventArgs> OnAdClosed;

    event EventHandler<EventArgs> OnAdLeavingApplication;

    void CreateInterstitialAd(string adUnitId);

    void LoadAd(AdRequest request);

    bool IsLoaded();

    void ShowInterstitial();

    void DestroyInterstitial();
  }
}
