/// <summary>
/// An interface with no members, so implementing it asks nothing of a type.
/// </summary>
public interface IManager
{
}
