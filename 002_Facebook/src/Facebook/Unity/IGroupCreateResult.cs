/*
 * Result of creating a group, exposing the new group's id through GroupId.
 */
namespace Facebook.Unity
{
    public interface IGroupCreateResult : IResult
    {
        string GroupId { get; }
    }
}
