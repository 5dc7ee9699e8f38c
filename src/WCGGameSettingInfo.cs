/// <summary>
/// Serializable debug switches and output paths, such as FPS display, protocol printing and
/// recording of player operations, resources and reconnect files.
/// </summary>
[System.Serializable]
public class WCGGameSettingInfo
{
	public bool showFps;

	public bool printProtocol;

	public bool drawDebug;

	public bool showDebug;

	public UnityEngine.GameObject debug;

	public bool RecordPlayerOperation;

	public bool RecordPlayerRes;

	public string outputPlayerOperationRecordPath;

	public bool outputReconnectFile;

	public string outputReconnectFilePath;

	public string outputPlayerResFilePath;
}
