/// <summary>
/// Declares an empty class with no fields or methods to hold data.
/// </summary>
public class AtlasRect
{
}
