/*
 * Holds the option sets for spline clamping, interpolation, orientation, gizmo display, clone
 * building and update timing; System is imported for the Flags attribute.
 */
using System;

public enum CurvyClamping
{
	Clamp,
	Loop,
	PingPong
}

public enum CurvyInitialUpDefinition
{
	ControlPoint,
	MinAxis
}

public enum CurvyInterpolation
{
	Linear,
	CatmulRom,
	TCB,
	Bezier
}

public enum CurvyOrientation
{
	None,
	Tangent,
	ControlPoints
}

public enum CurvyOrientationSwirl
{
	None,
	Segment,
	Spline
}

[Flags]
public enum CurvySplineGizmos
{
	None = 0,
	Curve = 2,
	Approximation = 4,
	Tangents = 8,
	Orientation = 16,
	Labels = 32,
	UserValues = 64,
	Network = 128,
	/// <summary>
	/// All sets the low sixteen bits, so it includes every flag above.
	/// </summary>
	All = 65535
}

public enum SplinePathCloneBuilderMode
{
	CloneIndividual,
	CloneGroup
}

namespace FluffyUnderware.Curvy
{
	public enum CurvyUpdateMethod
	{
		Update,
		LateUpdate,
		FixedUpdate
	}
}
