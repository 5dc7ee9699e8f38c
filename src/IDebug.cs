/// <summary>
/// Contract for a debug panel with a display name and a Unity-style OnGUI draw method.
/// </summary>
public interface IDebug
{
    string debugName { get; }

    void OnGUI();
}
