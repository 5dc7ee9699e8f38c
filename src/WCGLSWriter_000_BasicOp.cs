/// <summary>
/// Empty class that declares no fields, methods or message builders.
/// </summary>
public class WCGLSWriter_000_BasicOp
{
}
