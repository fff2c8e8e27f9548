using UnityEngine;

/// <summary>
/// Flags that a completed purchase raises for the congratulation sheets, which clear them. No store
/// is in this code, so nothing here grants a purchase.
/// </summary>
public class IAPScript : MonoBehaviour
{
    public static bool GetcoinsCongrats = false;
    public static bool OfferCongrats = false;
}
