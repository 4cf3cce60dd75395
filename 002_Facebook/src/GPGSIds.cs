/// <summary>
/// Holds the Google Play Games ids for achievements and one event as string constants, so calling
/// code can pass a named constant instead of typing the id. Every value is the text GPGS_ID_
/// followed by the constant's own name. The entries form two families, ranked-battle win counts and
/// hero-class level milestones, and are listed in no particular order; since they are const fields,
/// their order has no effect. C# inlines const values into the calling code at compile time, so a
/// changed value reaches callers only after they are rebuilt.
/// </summary>
public static class GPGSIds
{
    /// <summary>
    /// Ranked-win family: ten thresholds at 5, 10, 20, 50, 100, 500, 1000, 2000, 5000 and 10000
    /// wins, each named achievement_win_N_times_in_ranked_battles. This class has no lookup from a
    /// count to a constant, so code that needs one must name the exact N.
    /// </summary>
    public const string achievement_win_20_times_in_ranked_battles = "GPGS_ID_achievement_win_20_times_in_ranked_battles";
    /// <summary>
    /// Level family: eight hero classes (holy knight, hunter, priest, wizard, warrior, death
    /// knight, dark wizard and bandit), each with milestones at levels 5, 10, 20, 30, 40 and 50.
    /// That gives 48 constants, which with the ten win entries and one event makes 59 fields.
    /// </summary>
    public const string achievement_holy_knight_has_reached_lv30 = "GPGS_ID_achievement_holy_knight_has_reached_lv30";
    /// <summary>
    /// Hunter level 50. The milestones for one class are scattered across the class, so search by
    /// class name rather than reading neighbouring lines.
    /// </summary>
    public const string achievement_hunter_has_reached_lv_50 = "GPGS_ID_achievement_hunter_has_reached_lv_50";
    public const string achievement_priest_has_reached_lv_40 = "GPGS_ID_achievement_priest_has_reached_lv_40";
    public const string achievement_wizard_has_reached_lv_5 = "GPGS_ID_achievement_wizard_has_reached_lv_5";
    public const string achievement_warrior_has_reached_lv_30 = "GPGS_ID_achievement_warrior_has_reached_lv_30";
    public const string achievement_win_5000_times_in_ranked_battles = "GPGS_ID_achievement_win_5000_times_in_ranked_battles";
    public const string achievement_death_knight_has_reached_lv_50 = "GPGS_ID_achievement_death_knight_has_reached_lv_50";
    public const string achievement_dark_wizard_has_reached_lv_5 = "GPGS_ID_achievement_dark_wizard_has_reached_lv_5";
    public const string achievement_bandit_has_reached_lv_5 = "GPGS_ID_achievement_bandit_has_reached_lv_5";
    public const string achievement_wizard_has_reached_lv_30 = "GPGS_ID_achievement_wizard_has_reached_lv_30";
    public const string achievement_warrior_has_reached_lv_10 = "GPGS_ID_achievement_warrior_has_reached_lv_10";
    public const string achievement_win_50_times_in_ranked_battles = "GPGS_ID_achievement_win_50_times_in_ranked_battles";
    public const string achievement_death_knight_has_reached_lv_30 = "GPGS_ID_achievement_death_knight_has_reached_lv_30";
    public const string achievement_priest_has_reached_lv_10 = "GPGS_ID_achievement_priest_has_reached_lv_10";
    public const string achievement_win_1000_times_in_ranked_battles = "GPGS_ID_achievement_win_1000_times_in_ranked_battles";
    public const string achievement_dark_wizard_has_reached_lv_10 = "GPGS_ID_achievement_dark_wizard_has_reached_lv_10";
    public const string achievement_bandit_has_reached_lv_40 = "GPGS_ID_achievement_bandit_has_reached_lv_40";
    public const string achievement_death_knight_has_reached_lv_20 = "GPGS_ID_achievement_death_knight_has_reached_lv_20";
    /// <summary>
    /// Holy knight names write lv10 through lv50 with no underscore before the number, unlike the
    /// other classes. References must match that spelling exactly or compilation fails.
    /// </summary>
    public const string achievement_holy_knight_has_reached_lv40 = "GPGS_ID_achievement_holy_knight_has_reached_lv40";
    public const string achievement_priest_has_reached_lv_50 = "GPGS_ID_achievement_priest_has_reached_lv_50";
    public const string achievement_death_knight_has_reached_lv_5 = "GPGS_ID_achievement_death_knight_has_reached_lv_5";
    public const string achievement_dark_wizard_has_reached_lv_50 = "GPGS_ID_achievement_dark_wizard_has_reached_lv_50";
    /// <summary>
    /// The only constant that is not an achievement: its name starts with event_, while every other
    /// constant starts with achievement_.
    /// </summary>
    public const string event_tmp_event = "GPGS_ID_event_tmp_event";
    public const string achievement_warrior_has_reached_lv_40 = "GPGS_ID_achievement_warrior_has_reached_lv_40";
    public const string achievement_hunter_has_reached_lv_20 = "GPGS_ID_achievement_hunter_has_reached_lv_20";
    public const string achievement_wizard_has_reached_lv_40 = "GPGS_ID_achievement_wizard_has_reached_lv_40";
    public const string achievement_holy_knight_has_reached_lv10 = "GPGS_ID_achievement_holy_knight_has_reached_lv10";
    public const string achievement_hunter_has_reached_lv_30 = "GPGS_ID_achievement_hunter_has_reached_lv_30";
    public const string achievement_warrior_has_reached_lv_5 = "GPGS_ID_achievement_warrior_has_reached_lv_5";
    public const string achievement_priest_has_reached_lv_20 = "GPGS_ID_achievement_priest_has_reached_lv_20";
    public const string achievement_dark_wizard_has_reached_lv_20 = "GPGS_ID_achievement_dark_wizard_has_reached_lv_20";
    public const string achievement_bandit_has_reached_lv_20 = "GPGS_ID_achievement_bandit_has_reached_lv_20";
    /// <summary>
    /// Highest ranked-win threshold declared; no constant exists above 10000 wins.
    /// </summary>
    public const string achievement_win_10000_times_in_ranked_battles = "GPGS_ID_achievement_win_10000_times_in_ranked_battles";
    public const string achievement_bandit_has_reached_lv_10 = "GPGS_ID_achievement_bandit_has_reached_lv_10";
    public const string achievement_priest_has_reached_lv_5 = "GPGS_ID_achievement_priest_has_reached_lv_5";
    public const string achievement_win_5_times_in_ranked_battles = "GPGS_ID_achievement_win_5_times_in_ranked_battles";
    public const string achievement_holy_knight_has_reached_lv50 = "GPGS_ID_achievement_holy_knight_has_reached_lv50";
    public const string achievement_wizard_has_reached_lv_10 = "GPGS_ID_achievement_wizard_has_reached_lv_10";
    public const string achievement_win_10_times_in_ranked_battles = "GPGS_ID_achievement_win_10_times_in_ranked_battles";
    public const string achievement_warrior_has_reached_lv_50 = "GPGS_ID_achievement_warrior_has_reached_lv_50";
    public const string achievement_win_2000_times_in_ranked_battles = "GPGS_ID_achievement_win_2000_times_in_ranked_battles";
    public const string achievement_win_500_times_in_ranked_battles = "GPGS_ID_achievement_win_500_times_in_ranked_battles";
    public const string achievement_wizard_has_reached_lv_50 = "GPGS_ID_achievement_wizard_has_reached_lv_50";
    public const string achievement_holy_knight_has_reached_lv20 = "GPGS_ID_achievement_holy_knight_has_reached_lv20";
    public const string achievement_hunter_has_reached_lv_40 = "GPGS_ID_achievement_hunter_has_reached_lv_40";
    /// <summary>
    /// The one holy knight entry that does use an underscore, lv_5, so its spelling differs from
    /// its lv10 to lv50 siblings.
    /// </summary>
    public const string achievement_holy_knight_has_reached_lv_5 = "GPGS_ID_achievement_holy_knight_has_reached_lv_5";
    public const string achievement_priest_has_reached_lv_30 = "GPGS_ID_achievement_priest_has_reached_lv_30";
    public const string achievement_win_100_times_in_ranked_battles = "GPGS_ID_achievement_win_100_times_in_ranked_battles";
    public const string achievement_dark_wizard_has_reached_lv_30 = "GPGS_ID_achievement_dark_wizard_has_reached_lv_30";
    public const string achievement_warrior_has_reached_lv_20 = "GPGS_ID_achievement_warrior_has_reached_lv_20";
    public const string achievement_bandit_has_reached_lv_30 = "GPGS_ID_achievement_bandit_has_reached_lv_30";
    public const string achievement_death_knight_has_reached_lv_40 = "GPGS_ID_achievement_death_knight_has_reached_lv_40";
    public const string achievement_wizard_has_reached_lv_20 = "GPGS_ID_achievement_wizard_has_reached_lv_20";
    public const string achievement_bandit_has_reached_lv_50 = "GPGS_ID_achievement_bandit_has_reached_lv_50";
    public const string achievement_hunter_has_reached_lv_10 = "GPGS_ID_achievement_hunter_has_reached_lv_10";
    public const string achievement_hunter_has_reached_lv_5 = "GPGS_ID_achievement_hunter_has_reached_lv_5";
    public const string achievement_dark_wizard_has_reached_lv_40 = "GPGS_ID_achievement_dark_wizard_has_reached_lv_40";
    public const string achievement_death_knight_has_reached_lv_10 = "GPGS_ID_achievement_death_knight_has_reached_lv_10";
}
