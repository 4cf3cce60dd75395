/// <summary>
/// The complete flag of a daily mission (ProtoLobby_Mission.InnerMissionInfo.complete, a plain
/// int): 1 when the mission is done and its reward can be taken, 0 while it is still in progress.
/// </summary>
public enum eCompleted
{
    COMPLETE = 1,
}
