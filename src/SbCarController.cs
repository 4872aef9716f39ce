/*
 * Declares a subclass of SimpleLand that adds no members of its own.
 */
using UnityEngine;

public class SbCarController : SimpleLand
{
}
