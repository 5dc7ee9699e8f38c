/// <summary>
/// Model kinds: NONE 0, MODEL_2D 1, MODEL_3D 2.
/// </summary>
public enum EWCGModelType
{
    NONE,
    MODEL_2D,
    MODEL_3D
}
