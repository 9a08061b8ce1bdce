/// <summary>
/// Defines a command that acts on one IMessage when it is executed.
/// </summary>
public interface ICommand
{
    void Execute(IMessage message);
}
