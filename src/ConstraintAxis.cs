/// <summary>
/// Names the three coordinate axes, X, Y and Z, numbered 0 to 2.
/// </summary>
[System.Serializable]
public enum ConstraintAxis
{
	X = 0,
	Y = 1,
	Z = 2
}
