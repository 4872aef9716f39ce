/*
 * Declares a plain class, not a Unity component, that defines no members.
 */
using UnityEngine;

public class SpatialIndex
{
}
