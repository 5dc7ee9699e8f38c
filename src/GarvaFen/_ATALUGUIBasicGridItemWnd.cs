/*
 * Base for grid item windows that stores the data index an item shows. The index is -1, meaning
 * free, after construction, reset and discard, and the grid reuses free items.
 */
namespace GarvaFen {
    public abstract class _ATALUGUIBasicGridItemWnd<T> : _ATALBasicUISubWnd<T> where T : _TALUGUIMonoGridItem {
        #region Fields
        protected int _m_iItemIdx;
        #endregion

        #region Constructors
        protected _ATALUGUIBasicGridItemWnd(T _wnd) : base(_wnd) {
            _m_iItemIdx = -1;
        }
        #endregion

        #region Public Variables
        public int itemIdx {
            get { return _m_iItemIdx; }
        }
        #endregion

        #region Public Methods
        public void setItemIdx(int _itemIdx) {
            _m_iItemIdx = _itemIdx;
        }

        /// <summary>
        /// The index is cleared before the base reset hides the item, so the grid's fill pass can
        /// hand it out again.
        /// </summary>
        public override void resetWnd() {
            _m_iItemIdx = -1;
            base.resetWnd();
        }

        public override void discard() {
            _m_iItemIdx = -1;
            base.discard();
        }
        #endregion
    }
}
