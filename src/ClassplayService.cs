#pragma warning disable 1591

/// <summary>
/// Play Games achievement ids; ShowVideoAdScript reports coined_it and jackpot from this class.
/// NewClass and ClaasNew hold identical values.
/// </summary>
public static class ClassplayService
{
    public const string achievement_champion = "CgkIoqSw6vIdEAIQBQ";

    public const string achievement_invincible = "CgkIoqSw6vIdEAIQAw";

    public const string achievement_keen_rider = "CgkIoqSw6vIdEAIQAQ";

    public const string achievement_thriller = "CgkIoqSw6vIdEAIQCA";

    public const string achievement_daring = "CgkIoqSw6vIdEAIQBg";

    public const string achievement_easy_ride = "CgkIoqSw6vIdEAIQAg";

    public const string achievement_coined_it = "CgkIoqSw6vIdEAIQCg";

    public const string achievement_nailed_it = "CgkIoqSw6vIdEAIQBA";

    public const string achievement_expert_rider = "CgkIoqSw6vIdEAIQBw";

    public const string achievement_jackpot = "CgkIoqSw6vIdEAIQCQ";
}
