/*
 * Declares enums for a web view's transition edges and screen orientations.
 */
using UnityEngine;

public enum UniWebViewTransitionEdge 
{
	None,
	Top,
	Left,
	Bottom,
	Right
}

public enum UniWebViewOrientation
{
	Portrait,
	LandScape
}
