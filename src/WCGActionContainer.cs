/// <summary>
/// Holds an action that more handlers can be joined to after it was handed on: the resource
/// update is given dealAction at once, and the confirm box joins the loading scene's quit later.
/// </summary>
public class WCGActionContainer
{
    public System.Action action;

    public void dealAction()
    {
        if (action != null)
        {
            action();
        }
    }
}
