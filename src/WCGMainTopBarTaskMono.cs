/// <summary>
/// Self-repeating task: while the main top bar is shown it updates power and time, then re-adds
/// itself to the task manager with 1f; once the bar is hidden it stops re-adding.
/// </summary>
public class WCGMainTopBarTaskMono : GarvaFen._IALBaseMonoTask {
    public WCGMainTopBarTaskMono() {
    }

    public void deal() {
        if(!WCGGGUIWndMainTopBar.instance.isShow) {
            return;
        }

        WCGGGUIWndMainTopBar.instance.ShowPowerAndTime();

        GarvaFen.ALMonoTaskMgr.instance.addMonoTask(this, 1f);
    }
}
