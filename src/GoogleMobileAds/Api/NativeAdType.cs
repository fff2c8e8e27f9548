namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Native ad types.
    /// </summary>
    public enum NativeAdType
    {
      /// <summary>
      /// A native ad with custom template assets.
      /// </summary>
      CustomTemplate,
    }
}
