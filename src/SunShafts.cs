/*
 * Declares a subclass of PostEffectsBase that adds no members of its own.
 */
using UnityEngine;

public class SunShafts : PostEffectsBase
{
}
