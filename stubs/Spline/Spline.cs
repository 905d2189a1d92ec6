// Small working replacement for the spline library that the scripts use, written from its callers:
// a smooth curve (Catmull-Rom) through nodes that its host sets, each with a custom value.
using System;
using UnityEngine;

public struct SplineNode {
	public Vector3 position;
	public float customValue;

	public SplineNode (Vector3 position, float customValue) {
		this.position = position;
		this.customValue = customValue;
	}
}

public class Spline : MonoBehaviour {
	public SplineNode[] nodes = new SplineNode[0];

	/// <summary>
	/// The curve's point at t, from 0 (first node) to 1 (last node).
	/// </summary>
	public Vector3 GetPositionOnSpline (float t) {
		float s;
		int i = Tramo (t, out s);
		Vector3 p0 = nodes [Math.Max (i - 1, 0)].position, p1 = nodes [i].position;
		Vector3 p2 = nodes [i + 1].position, p3 = nodes [Math.Min (i + 2, nodes.Length - 1)].position;
		return (p1 * 2 + (p2 - p0) * s + (p0 * 2 - p1 * 5 + p2 * 4 - p3) * (s * s) + (p1 * 3 - p0 - p2 * 3 + p3) * (s * s * s)) * 0.5f;
	}

	/// <summary>
	/// Looking along the curve at t.
	/// </summary>
	public Quaternion GetOrientationOnSpline (float t) {
		return Quaternion.LookRotation (GetPositionOnSpline (Math.Min (t + 0.001f, 1)) - GetPositionOnSpline (Math.Max (t - 0.001f, 0)));
	}

	/// <summary>
	/// The nodes' custom values, interpolated.
	/// </summary>
	public float GetCustomValueOnSpline (float t) {
		float s;
		int i = Tramo (t, out s);
		return nodes [i].customValue + (nodes [i + 1].customValue - nodes [i].customValue) * s;
	}

	/// <summary>
	/// The t of the curve's point closest to point: the best of a few samples a segment, then
	/// refined iterations times by halving the step around it.
	/// </summary>
	public float GetClosestPointParam (Vector3 point, int iterations) {
		int muestras = 10 * (nodes.Length - 1);
		float mejor = 0, distancia = (GetPositionOnSpline (0) - point).magnitude, paso = 1f / muestras;
		// Keeps t when its point is nearer than the best so far.
		void Probar (float t) {
			float d = (GetPositionOnSpline (t) - point).magnitude;
			if (d < distancia) {
				distancia = d;
				mejor = t;
			}
		}
		for (int k = 1; k <= muestras; k++)
			Probar (k * paso);
		for (int k = 0; k < iterations; k++) {
			paso /= 2;
			float centro = mejor;
			Probar (Math.Max (centro - paso, 0));
			Probar (Math.Min (centro + paso, 1));
		}
		return mejor;
	}

	/// <summary>
	/// The segment that t falls in, and how far along it (0 to 1).
	/// </summary>
	int Tramo (float t, out float s) {
		float u = Math.Clamp (t, 0, 1) * (nodes.Length - 1);
		int i = Math.Min ((int)u, nodes.Length - 2);
		s = u - i;
		return i;
	}
}
