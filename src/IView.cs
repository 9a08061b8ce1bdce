/// <summary>
/// Defines a view that reacts to each message passed to OnMessage.
/// </summary>
public interface IView
{
    void OnMessage(IMessage message);
}
