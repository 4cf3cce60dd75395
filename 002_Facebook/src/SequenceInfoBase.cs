/// <summary>
/// Base for queued steps; SequenceManager sets queueIdx and calls Action.
/// </summary>
public abstract class SequenceInfoBase
{
    public int queueIdx;

    public abstract void Action();
}
