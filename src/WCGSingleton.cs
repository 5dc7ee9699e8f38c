/// <summary>
/// Creates one shared T the first time instance is read, then returns that same object on every
/// later read.
/// </summary>
public class WCGSingleton<T> where T : new() {
    static private T _g_instance;
    public WCGSingleton() {
    }
    public static T instance {
        get {
            if (null == _g_instance) {
                _g_instance = new T();
            }
            return _g_instance;
        }
    }
}
