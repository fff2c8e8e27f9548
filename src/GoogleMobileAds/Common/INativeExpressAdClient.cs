/*
 * Native express ad view client. The view is placed either at a named AdPosition or at x and y
 * coordinates, with a given AdSize. After creation it is loaded with a request, then shown, hidden
 * or destroyed. It raises the same five lifecycle events as the interstitial client.
 */
using System;

namespace GoogleMobileAds.Common
{
  using GoogleMobileAds.Api;

  public interface INativeExpressAdClient
  {
    event EventHandler<EventArgs> OnAdLoaded;

    event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

    event EventHandler<EventArgs> OnAdOpening;

    event EventHandler<EventArgs> OnAdClosed;

    event EventHandler<EventArgs> OnAdLeavingApplication;

    void CreateNativeExpressAdView(
      string adUnitId,
      AdSize adSize,
      AdPosition position);

    void CreateNativeExpressAdView(
      string adUnitId,
      AdSize adSize,
      int x,
      int y);

    void LoadAd(AdRequest request);

    void ShowNativeExpressAdView();

    void HideNativeExpressAdView();

    void DestroyNativeExpressAdView();
  }
}
