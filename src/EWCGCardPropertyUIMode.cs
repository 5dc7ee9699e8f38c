/// <summary>
/// The card view a property list is shown in; a property whose show_state is 1 appears in every
/// view, any other show_state only in the view of that value.
/// </summary>
public enum EWCGCardPropertyUIMode
{
    EVERY_VIEW = 1,
    CARD_INFO = 2,
}
