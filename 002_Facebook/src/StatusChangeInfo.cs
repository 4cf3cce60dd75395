/// <summary>
/// Pairs a unit id and a sender index with an eStatusChangeWhen timing and an eStatusChangeHow
/// action.
/// </summary>
public struct StatusChangeInfo
{
    public string unitUUID;

    public int statusSeq;

    public string senderUnitIndex;

    public eStatusChangeWhen when;

    public eStatusChangeHow how;

    public int command;
}
