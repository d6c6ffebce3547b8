/// <summary>
/// Reports the machine's current local time.
/// </summary>
public class TimeManager : Singleton<TimeManager>
{
	public System.DateTime GetCurrentTime()
	{
		return System.DateTime.Now;
	}
}
