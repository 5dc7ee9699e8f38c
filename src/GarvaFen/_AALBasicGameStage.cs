using System.Collections.Generic;

namespace GarvaFen
{
    /// <summary>
    /// A stage of the game, one current at a time through ALGameStageCore: entering a stage quits
    /// the current one, then _onEnterStage prepares it and calls setStageInited, which runs the
    /// init delegates; a delegate registered on an inited stage runs at once.
    /// </summary>
    public abstract class _AALBasicGameStage
    {
        private bool _m_bIsEntered = false;
        private bool _m_bIsInited = false;
        private List<System.Action> _m_lInitDelegateList = new List<System.Action>();

        protected _AALBasicGameStage()
        {
        }

        public bool isEntered
        {
            get { return _m_bIsEntered; }
        }

        public bool isInited
        {
            get { return _m_bIsInited; }
        }

        protected abstract void _onEnterStage();
        protected abstract void _onQuitStage();

        public void enterStage()
        {
            if (_m_bIsEntered)
            {
                return;
            }
            ALGameStageCore.instance._onStageEnter(this);
            _m_bIsEntered = true;
            _m_bIsInited = false;
            _onEnterStage();
        }

        public void quitStage()
        {
            if (!_m_bIsEntered)
            {
                return;
            }
            _m_bIsEntered = false;
            _m_bIsInited = false;
            _m_lInitDelegateList.Clear();
            ALGameStageCore.instance._onStageQuit(this);
            _onQuitStage();
        }

        public void setStageInited()
        {
            if (!_m_bIsEntered || _m_bIsInited)
            {
                return;
            }
            _m_bIsInited = true;
            List<System.Action> initList = _m_lInitDelegateList;
            _m_lInitDelegateList = new List<System.Action>();
            for (int i = 0; i < initList.Count; i++)
            {
                initList[i]();
            }
        }

        public void regInitDelegate(System.Action _delegate)
        {
            if (null == _delegate)
            {
                return;
            }
            if (_m_bIsInited)
            {
                _delegate();
                return;
            }
            _m_lInitDelegateList.Add(_delegate);
        }
    }
}
