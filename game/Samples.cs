/*
 * Lists the anti-aliasing sample settings that sgPainter assigns to Drawing.NumSamples.
 */
using System;

[Serializable]
public enum Samples
{
	None,
	Samples2,
	Samples4,
	Samples8,
	Samples16,
	Samples32,
	RotatedDisc
}
