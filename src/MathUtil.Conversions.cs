/*
 * Converts angles between radians and degrees by multiplying by 180/π or π/180.
 */
using System;

public static partial class MathUtil {

	public static Double RadianToDegree(Double angle) {
		return angle * (180.0 / Math.PI);
	}

	public static Double DegreeToRadian(Double angle) {
		return angle * (Math.PI / 180.0);
	}
}
