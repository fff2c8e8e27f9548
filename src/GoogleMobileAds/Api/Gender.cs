namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Represents the gender in a user's demographic info.
    /// </summary>
    public enum Gender
    {
      /// <summary>
      /// Unknown comes first, so a default Gender value is Unknown.
      /// </summary>
      Unknown,
      Male,
      Female,
    }
}
