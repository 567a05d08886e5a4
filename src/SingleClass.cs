/// <summary>
/// Singleton base: a single T is built by the static field initializer via new T(), and the
/// protected constructor calls the overridable Init.
/// </summary>
public class SingleClass<T>where T : new()
{
    /// <summary>
    /// 外部不可实例化，可以通过Instance拿到
    /// </summary>
    protected SingleClass()
    {
        Init();
    }

    private static T instance = new T();
    public static T Instance()
    {
        return instance;
    }
    /// <summary>
    /// 初始化的时候会执行
    /// </summary>
    protected virtual void Init()
    {
    }
}
