/*
 * Pool for UI windows built from a _AALBasicUIWndMono template, where resetting a pooled item
 * calls its resetWnd.
 */
namespace GarvaFen
{
    public abstract class _AALUICacheController<T, TEMP> : _AALCacheController<T, TEMP> where T : _IALBasicUIWndInterface
															  where TEMP : _AALBasicUIWndMono
    {
        protected _AALUICacheController(int _minCount, int _maxCount) : base(_minCount, _maxCount)
        {
        }

        protected override void _resetItem(T _item)
        {
            _item.resetWnd();
        }
    }
}
