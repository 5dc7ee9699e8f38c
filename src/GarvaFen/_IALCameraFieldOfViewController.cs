namespace GarvaFen
{
    /// <summary>
    /// Gives the field of view of the controlled camera; checkUpdate gives the controller that
    /// takes over, or null.
    /// </summary>
    public interface _IALCameraFieldOfViewController
    {
        _IALCameraFieldOfViewController checkUpdate();
        float fieldOfView { get; }
    }
}
