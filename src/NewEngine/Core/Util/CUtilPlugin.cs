/// <summary>
/// Draws random integers from one shared generator and clamps floats into a range.
/// </summary>
public class CUtilPlugin : Singleton<CUtilPlugin>
{
	private System.Random m_Random = new System.Random();

	// min and max included
	public int GetRandomInt(int min, int max)
	{
		// Next excludes its upper bound, hence max + 1: GetRandomInt(1, 6) yields 1 to 6.
		return m_Random.Next(min, max + 1);
	}

	public float GetMinMaxRestriction(float value, float min, float max)
	{
		return value < min ? min : (value > max ? max : value);
	}
}
