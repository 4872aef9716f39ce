/// <summary>
/// Declares an internal class, not a Unity component, that defines no members.
/// </summary>
internal class uQads
{
}
