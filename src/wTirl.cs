/*
 * Declares a subclass of ImageEffectBase that adds no members of its own.
 */
using UnityEngine;

public class wTirl : ImageEffectBase
{
}
