#pragma warning disable 1591

/// <summary>
/// A separate id set with a different prefix; ShowVideoAdScript reports the 20000-coin achievement
/// from ClassplayService's jackpot entry, not from here.
/// </summary>
public static class PlayServicesClass
{
    public const string achievement_starry_eyed = "CgkI3vvuidcCEAIQAQ";

    public const string achievement_complete_all_levels_of_dry_deserts = "CgkI3vvuidcCEAIQBw";

    public const string achievement_earn_20000_coins = "CgkI3vvuidcCEAIQBA";

    public const string achievement_crash_20_times = "CgkI3vvuidcCEAIQCA";

    public const string achievement_complete_all_levels_of_coal_mines = "CgkI3vvuidcCEAIQBg";

    public const string achievement_easy_ride = "CgkI3vvuidcCEAIQAA";

    public const string achievement_unlock_the_dry_dessert_mode = "CgkI3vvuidcCEAIQAw";

    public const string achievement_complete_all_levels_of_the_forest = "CgkI3vvuidcCEAIQBQ";

    public const string achievement_flip_30_times = "CgkI3vvuidcCEAIQCQ";

    public const string achievement_unlock_the_coal_mine_mode = "CgkI3vvuidcCEAIQAg";
}
