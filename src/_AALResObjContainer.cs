/*
 * Abstract container that resource objects are added to and removed from, and which can be
 * discarded.
 */
using GarvaFen;
public abstract class _AALResObjContainer
{
	// *********** internal ***********
	protected internal abstract void _addReObj(_IALObjResObjInterface _resObj);
    protected internal abstract void _removeResObj(_IALObjResObjInterface _resObj);

	public abstract void discard();
}
