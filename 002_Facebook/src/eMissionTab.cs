/// <summary>
/// LobbyMission's tabs, as indexes into its TabControl (the order of the children of Object_Tab):
/// tabs[0] holds the daily missions, tabs[1] the achievements.
/// </summary>
public enum eMissionTab
{
    MISSION = 0,
    ACHIEVEMENT = 1,
}
