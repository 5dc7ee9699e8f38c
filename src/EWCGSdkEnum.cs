/// <summary>
/// SDK tip kinds, logout kinds and view kinds, plus an interface that passes a JSON string to the
/// SDK.
/// </summary>
public enum EWCGTipType
{
    WARNING,
    HYPERLINK
}

public enum EWCGSDKLogoutType
{
    NOCONFIRMATION,
    CONFIRMATION
}

public enum EWCGSDKViewType
{
    NONE,
    SDKViewType_Real,
    SDKViewType_UnReal,
}

public interface WCGSDKAccessInterface
{
    /// <summary>
    /// The argument is a single string holding JSON, so callers build and serialize the payload
    /// themselves.
    /// </summary>
    void connectUnityToSDK(string _jsonStr);
}
