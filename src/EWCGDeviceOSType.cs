/// <summary>
/// Device OS kinds numbered 0 to 3, with PC as the default.
/// </summary>
public enum EWCGDeviceOSType { PC, Android, IOS, Standalone }
