/*
 * Base for pooled tick tasks: deal runs the subclass's _deal, then hands itself back through
 * discard.
 */
using GarvaFen;

public abstract class _AWCGBasicTickMonoTask : _IALBaseMonoTask
{
    protected abstract void _deal();
    public abstract void discard();
    protected _AWCGBasicTickMonoTask()
    {
    }

    public void deal()
    {
        _deal();
        discard();
    }
}
