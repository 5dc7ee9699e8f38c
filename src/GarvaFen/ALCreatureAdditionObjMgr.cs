/*
 * Keeps the child addition objects registered against one creature control. Objects enter and
 * leave only through the protected internal register methods, while childObjList hands out the
 * live list itself.
 */
using System.Collections.Generic;

namespace GarvaFen
{
    /// <summary>
    /// The addition objects of one creature.
    /// </summary>
    public class ALCreatureAdditionObjMgr
    {
        private _AALBasicCreatureControl _m_ccCreatureControl;
        private List<ALCreatureChildAdditionObj> _m_lChildObjList = new List<ALCreatureChildAdditionObj>();

        public ALCreatureAdditionObjMgr(_AALBasicCreatureControl _creatureControl)
        {
            _m_ccCreatureControl = _creatureControl;
        }

        public _AALBasicCreatureControl creatureControl
        {
            get { return _m_ccCreatureControl; }
        }

        public List<ALCreatureChildAdditionObj> childObjList
        {
            get { return _m_lChildObjList; }
        }

        protected internal void _regChildAdditionObj(ALCreatureChildAdditionObj _obj)
        {
            _m_lChildObjList.Add(_obj);
        }

        /// <summary>
        /// List.Remove drops only the first matching entry and ignores an absent object;
        /// _regChildAdditionObj does not check for duplicates, so an object added twice needs two
        /// removals.
        /// </summary>
        protected internal void _unregChildAdditionObj(ALCreatureChildAdditionObj _obj)
        {
            _m_lChildObjList.Remove(_obj);
        }
    }
}
