/*
 * Rounded unit factors used by the airspeed, altitude and vertical-speed readouts.
 */
using UnityEngine;

public class Conversions
{
	public static float KnotsPerMeterPerSecond            = 1.94f;
	public static float FeetPerMeter                      = 3.28f;
}
