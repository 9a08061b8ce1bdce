/// <summary>
/// Defines a message with a read-only name, a settable body and type, and a string form.
/// </summary>
public interface IMessage
{
    string Name
    {
        get;
    }

    object Body
    {
        get;
        set;
    }

    string Type
    {
        get;
        set;
    }

    string ToString();
}
