/// <summary>
/// Declares an empty class with no fields, no methods and nothing to initialize.
/// </summary>
public class RoleController
{
}
