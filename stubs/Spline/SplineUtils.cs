// Small working replacement for the spline library that the scripts use, written from its callers.
using System;
using UnityEngine;

namespace SplineUtilities {

	public static class SplineUtils {
		/// <summary>
		/// Once and Clamp clamp v to start..end, Loop wraps it round, PingPong goes back and forth.
		/// </summary>
		public static float WrapValue (float v, float start, float end, WrapMode wrapMode) {
			float largo = end - start;
			switch (wrapMode) {
			case WrapMode.Loop:
				return start + Resto (v - start, largo);
			case WrapMode.PingPong:
				return end - Math.Abs (Resto (v - start, 2 * largo) - largo);
			default:
				return Math.Clamp (v, start, end);
			}
		}

		static float Resto (float v, float m) {
			return ((v % m) + m) % m;
		}
	}
}
