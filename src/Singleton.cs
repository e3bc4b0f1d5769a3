/// <summary>
/// One shared instance of T for the whole run, made the first time it is asked for. It is a plain
/// object, so it outlives every level load.
/// </summary>
public class Singleton<T> where T : class, new()
{
	static T instance;

	public static T Instance
	{
		get
		{
			if (instance == null)
				instance = new T();
			return instance;
		}
	}
}
