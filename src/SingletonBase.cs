/// <summary>
/// Plain lazy singleton: the first access to Instance creates the one object of T.
/// </summary>
public class SingletonBase<T> where T : new()
{
    private static T instance;

    public static T Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new T();
            }
            return instance;
        }
    }
}
