/*
 * Ad loader client: LoadAd takes a request, and the outcome is reported through the failure event
 * or the custom native template loaded event.
 */
using System;

namespace GoogleMobileAds.Common
{
  using GoogleMobileAds.Api;

  public interface IAdLoaderClient
  {
    event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

    event EventHandler<CustomNativeEventArgs> OnCustomNativeTemplateAdLoaded;

    void LoadAd(AdRequest request);
  }
}
