/*
 * Static helpers for color parsing, angle wrapping, debug drawing, cloning and curve math. Colors
 * come either from a name table filled once by the static constructor or from hex digits after a
 * prefix character. The math functions keep no state, except that BiasLerpContext carries one
 * cached exponent between calls, and the Vector2 overloads only unpack x and y into the float
 * versions.
 */
using UnityEngine;
using System.Collections.Generic;

using System.Xml.Serialization;
using System.IO;
using System;
using App.Strings;

public static class CommonTools
{
	static Dictionary<string, Color> specialColors;

	//Sets some colors that get passed around by string
	static CommonTools()
	{
		specialColors = new Dictionary<string, Color> ();

		specialColors [StringTable.GetString1369()] = Color.red;
		specialColors [StringTable.GetString1370()] = Color.green;
		specialColors [StringTable.GetString1371()] = Color.blue;
		specialColors [StringTable.GetString1372()] = Color.white;
		specialColors [StringTable.GetString1373()] = Color.black;
		specialColors [StringTable.GetString1374()] = Color.yellow;
		specialColors [StringTable.GetString1375()] = Color.cyan;
		specialColors [StringTable.GetString1376()] = Color.magenta;
		specialColors [StringTable.GetString1377()] = Color.gray;
		specialColors [StringTable.GetString1378()] = Color.grey;
		specialColors [StringTable.GetString1379()] = Color.clear;
	}
	
	//converts hex character to a single byte
	public static int HexDigitValue(char character)
    {
        switch (character)
        {
            case '0':
            	return 0;
            case '1':
            	return 1;
            case '2':
            	return 2;
            case '3':
            	return 3;
            case '4':
            	return 4;
            case '5':
            	return 5;
            case '6':
            	return 6;
            case '7':
            	return 7;
            case '8':
            	return 8;
            case '9':
            	return 9;
            case 'A':
            case 'a':
            	return 10;
            case 'B':
            case 'b':
            	return 11;
            case 'C':
            case 'c':
            	return 12;
            case 'D':
            case 'd':
            	return 13;
            case 'E':
            case 'e':
            	return 14;
            case 'F':
            case 'f':
            	return 15;
            // Any non-hex character reads as 0 rather than failing.
            default:
            	return 0;
        }
    }
	
	//converts a string to a colour
	public static Color ParseColor(string value)
	{
		if (specialColors.ContainsKey (value)) 
		{
			return specialColors[value];
		}


		// Starts as opaque black, so an unmatched string or an unrecognised length returns black,
		// and a missing alpha digit leaves alpha at 1.
		Color foundColor = Color.black;

		int length = value.Length;

		if (length > 0 && value [0] == StringTable.GetString1380()[0]) 
    	{
    		// Short form: each digit is scaled by 1/15, so digits F, 8, 0 give r 1, g about 0.53,
    		// b 0.
    		if(length == 4 || length == 5)
    		{
    			float part = 1.0F/15.0F;
    			foundColor.r = HexDigitValue(value[1]) * part;
            	foundColor.g = HexDigitValue(value[2]) * part;
            	foundColor.b = HexDigitValue(value[3]) * part;
            	if(length == 5)
            	{
            		foundColor.a = HexDigitValue(value[4]) * part;
            	}
    		}
    		else if (length == 7 || length == 9)
    		{
    			// Long form: the high digit is shifted 4 bits and joined to the low one, so 8 and
    			// 0 make 128, about 0.50.
    			float part = 1.0F/255.0F;                
            	foundColor.r = ((HexDigitValue(value[1])<<4) | HexDigitValue(value[2])) * part;
            	foundColor.g = ((HexDigitValue(value[3])<<4) | HexDigitValue(value[4])) * part;
            	foundColor.b = ((HexDigitValue(value[5])<<4) | HexDigitValue(value[6])) * part;
            	if(length == 9)
            	{
            		foundColor.a = ((HexDigitValue(value[7])<<4) | HexDigitValue(value[8])) * part;
            	}
    		}
    	}

		return foundColor;
	}

	//Wraps angle by 360, moving values above 180 into the negative range and below -180 into the positive
	public static float WrapAngleSigned(float value)
	{
		// C# % keeps the dividend's sign, so both ends are wrapped and results fall in [-180, 180].
		// 190 becomes -170, and -190 becomes 170.
		value = value % 360;
            
        if (value > 180)
        {
            value -= 360;
        }
        else if (value < -180)
        {
            value += 360;
        }
		return value;
	}

	//Angle between 0 and 360
	public static float WrapAngle360(float value)
	{
		value = value % 360;
            
        // Moves negatives up one turn, giving [0, 360): -90 becomes 270 and 720 becomes 0.
        if (value < 0)
        {
            value += 360;
        }
		return value;
	}

	//Draws a little 3D "aeroplane" at a point given a transform's orientation
	public static void DrawAxes(Vector3 point, Transform trans, Color color, float size = 0.1f)
	{
		// Halved so each line reaches size/2 either side of the point, making every axis size long
		// in total.
		size *= 0.5f;

		Vector3 forwardOffset = trans.forward * size;
		Vector3 upOffset = trans.up * size;
		Vector3 rightOffset = trans.right * size;
		
		Debug.DrawLine (point - forwardOffset, point + forwardOffset, color);
		Debug.DrawLine (point - upOffset, point + upOffset, color);
		Debug.DrawLine (point - rightOffset, point + rightOffset, color);
	}

	//Logarithmic normalisation thing
    public static float SignedLog(float value)
    {
        // Compresses magnitude while keeping sign: 10 gives ln 11, about 2.40, and -10 gives about
        // -2.40.
        return Mathf.Log(Mathf.Abs(value) + 1) * Mathf.Sign(value);
    }

	//Vec3 version of above
    public static Vector3 ClampMagnitudeLog(Vector3 value)
    {
        // The limit ln(m + 1) is below any positive length m, so every nonzero vector is
        // shortened: length 10 becomes about 2.40 in the same direction.
        return Vector3.ClampMagnitude(value, SignedLog(value.magnitude));
    }

	//Clones object by serialising / unserialising it.
    public static T XmlClone<T>(T inObject)
    {
        // Types without the serializable mark are rejected before any serialisation.
        if (!typeof(T).IsSerializable)
        {
            throw new ArgumentException(StringTable.GetString1381(), StringTable.GetString1382());
        }

        if (object.ReferenceEquals(inObject, null))
        {
            return default(T);
        }

        XmlSerializer serializer = new XmlSerializer(typeof(T));

        Stream stream = new MemoryStream();
        using (stream)
        {
            serializer.Serialize(stream, inObject);
            // Rewinds to the start so Deserialize reads the XML just written instead of the
            // stream's end.
            stream.Seek(0, SeekOrigin.Begin);
            T result = (T)serializer.Deserialize(stream);
            return result;
        }
    }

	#region math tools

	//Standard lerp
	public static float Lerp(float start, float end, float value)
	{
		// Unclamped: value 0 gives start, 1 gives end, and 1.5 goes past end by half the span.
		return start + (end - start) * value;
	}

	//Linear interpolation through two points
	public static float LinearInterpolate(float domainStart, float rangeStart, float domainEnd, float rangeEnd, float value)
	{
		// Maps value from the domain onto the range without clamping: (0, 10) to (10, 20) sends 5
		// to 15.
		return rangeStart + (value - domainStart) * (rangeEnd - rangeStart) / (domainEnd - domainStart);
	}

	//Linear interpolation through two points given as vector2s, value represented in x
	public static float LinearInterpolate(Vector2 start, Vector2 end, float value)
	{
		return LinearInterpolate (start.x, start.y, end.x, end.y, value);
	}

	//Hermite lerp, curly spline stuff
	public static float HermiteInterpolate(float start, float origin, float end, float destination, float value)
	{
		float normalisedValue = (value - start) / (end - start);
		float normalisedSquared = normalisedValue * normalisedValue;
		float normalisedCubed = normalisedValue * normalisedSquared;
		
		// Uses only the two endpoint basis terms, i.e. zero tangents, for an S-shaped ease; at t =
		// 0.5 the result is the midpoint.
		return origin * (2.0f * normalisedCubed - 3.0f * normalisedSquared + 1.0f) + destination * (-2.0f * normalisedCubed + 3.0f * normalisedSquared);
	}

	//Hermite lerp from two vector2s, value represented in x
	public static float HermiteInterpolate(Vector2 value, Vector2 range, float rangeValue)
	{
		return HermiteInterpolate (value.x, value.y, range.x, range.y, rangeValue);
	}

	//HermiteTangents, curvy splines but with 2 extra points, (destination from other curve, *destinationFrom 3rd* ) for the tangents / derivitives
	public static float HermiteWithTangentsScaled(float domainStart, float originFrom, float domainEnd, float destinationFrom, float originTo, float destinationTo, float valueOf)
	{
		// Both tangents scale the same endpoint difference by 3; with origin 0, destination 1 and
		// scales 1, each tangent is 3.
		float tangentAtOrigin = 3.0f * (destinationFrom - originFrom) * originTo;
		float tangentAtDestination = 3.0f * (destinationFrom - originFrom) * destinationTo;
		
		//Now to do old hermite cubic lerp
		
		float normalisedValue = (valueOf - domainStart) / (domainEnd - domainStart);
		float normalisedSquared = normalisedValue * normalisedValue;
		float normalisedCubed = normalisedValue * normalisedSquared;
		
		// Adds the tangent terms to the ease; with the tangents above at t = 0.5 they cancel
		// (0.375 - 0.375), leaving 0.5.
		return originFrom * (2.0f * normalisedCubed - 3.0f * normalisedSquared + 1.0f) + destinationFrom * (-2.0f * normalisedCubed + 3.0f * normalisedSquared) + tangentAtOrigin * (normalisedCubed - 2.0f * normalisedSquared + normalisedValue) + tangentAtDestination * (normalisedCubed - normalisedSquared);
	}

	//Vector2 version of above
	public static float HermiteWithTangentsScaled(Vector2 rangeFrom, Vector2 rangeTo, float domainStart, float domainEnd, float valueOf)
	{
		// Each Vector2 carries a domain point and its value; the two following floats go through
		// as the tangent scales originTo and destinationTo.
		return HermiteWithTangentsScaled (rangeFrom.x, rangeFrom.y, rangeTo.x, rangeTo.y, domainStart, domainEnd, valueOf);
	}

	//Hermite without handles to other curves
	public static float HermiteWithTangents(float domainStart, float originFromTo, float domainEnd, float destinationFromTo, float originToFrom, float destinationToFrom, float domainValue)
	{
		//Now to do old hermite cubic lerp
		float normalisedValue = (domainValue - domainStart) / (domainEnd - domainStart);
		float normalisedSquared = normalisedValue * normalisedValue;
		float normalisedCubed = normalisedValue * normalisedSquared;
		
		// Same cubic Hermite form, but the last two values are used directly as tangents instead
		// of being derived from the endpoints.
		return originFromTo * (2.0f * normalisedCubed - 3.0f * normalisedSquared + 1.0f) + destinationFromTo * (-2.0f * normalisedCubed + 3.0f * normalisedSquared) + originToFrom * (normalisedCubed - 2.0f*normalisedSquared + normalisedValue) + destinationToFrom * (normalisedCubed - normalisedSquared);
	}



	// Bias curves, mapping zero to one
	public class BiasLerpContext
	{
		/// <summary>
		/// Holds the exponent for the last bias seen; the starting bias of -1 means the first call
		/// with a usable bias computes it.
		/// </summary>
		public float CachedExponent = 0;
		public float CachedBias = -1;
	}
	/// <summary>
	/// Curves t in [0, 1] as t raised to -log2(bias), so 0.5 maps to the bias itself: bias 0.25
	/// gives exponent 2, and 0.5 becomes 0.25.
	/// </summary>
	static float BiasLerp(float i, float a, BiasLerpContext c)
	{
		if (i <= 0) 
		{
			return 0;
		} 
		else if (i >= 1) 
		{
			return 1;
		}

		// Recomputes only when the bias differs from the cached one; the early returns below leave
		// the cache as it was.
		if (a != c.CachedBias) 
		{
			// i is strictly between 0 and 1 here, so a bias at or below 0 gives 0 and one at or
			// above 1 gives 1.
			if (a <= 0) 
			{
				return (i >= 1) ? 1 : 0;
			} 
			else if (a >= 1) 
			{
				return (i > 0) ? 1 : 0;
			} 
			else if (a == 0.5f) 
			{
				return i;
			}

			// Multiplying by -1.4427, roughly -1/ln 2, turns the natural log into -log2(bias).
			c.CachedExponent = Mathf.Log (a) * -1.4427f;
			c.CachedBias = a;	
		}
		
		return Mathf.Pow (i, c.CachedExponent);
	}

	static float BiasLerp(float i, float a)
	{
		if (i <= 0) 
		{
			return 0;
		} 
		else if (i >= 1) 
		{
			return 1;
		}
		
		if (a <= 0) 
		{
			return (i >= 1) ? 1 : 0;
		} 
		else if (a >= 1) 
		{
			return (i > 0) ? 1 : 0;
		} 
		else if (a == 0.5f) 
		{
			return i;
		}
		
		float exponent = Mathf.Log (a) * -1.4427f;
		return Mathf.Pow (i, exponent);
	}
	
	public static float ApplyBias(float i, float a) // Seamless positive and negative
	{
		// Biases above 0.5 mirror the curve as 1 - BiasLerp(1 - |i|, 1 - a), so a 0.75 with i 0.5
		// gives 1 - 0.25 = 0.75.
		float result = (a <= 0.5f) ? BiasLerp (Mathf.Abs (i), a) : 1-BiasLerp (1-Mathf.Abs (i), 1-a);

		// The curve works on |i| and the sign is put back afterwards, so i -0.5 with a 0.25 gives
		// -0.25.
		return (i< 0) ? -result : result;
	}
	
	public static float ApplyBiasWithContext(float i, float a, BiasLerpContext c) // Seamless positive and negative
	{
		// The context caches whichever bias is passed down, a or 1 - a, so repeated calls with the
		// same a reuse the exponent.
		float result = (a <= 0.5f) ? BiasLerp (Mathf.Abs (i), a, c) : 1-BiasLerp (1-Mathf.Abs (i), 1-a, c);
		return (i< 0) ? -result : result;
	}
	#endregion

}
