/// <summary>
/// Pre-operation item animation states; None is 0 and is the default value.
/// </summary>
public enum EPreOperationItemAnimType
{
    None,
    show,
    cancel,
    waite,
    processing,
    done,
    selected,
    unselected,
}
