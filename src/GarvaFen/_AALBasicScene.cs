using System.Collections.Generic;

namespace GarvaFen
{
    /// <summary>
    /// A scene of one scene type, entered and quit through ALSceneCore: of each type one scene is
    /// current, and entering a scene quits the current one of its type. After _onEnterScene the
    /// scene loads what it needs and calls setSceneInited; the init and enter delegates run then,
    /// or at once when the scene is already inited.
    /// </summary>
    public abstract class _AALBasicScene
    {
        private int _m_iSceneType;
        private bool _m_bIsEntered = false;
        private bool _m_bIsInited = false;
        private List<System.Action> _m_lInitDelegateList = new List<System.Action>();
        private List<System.Action> _m_lQuitDelegateList = new List<System.Action>();

        protected _AALBasicScene(int _sceneType)
        {
            _m_iSceneType = _sceneType;
        }

        protected _AALBasicScene(System.Enum _sceneType)
            : this(System.Convert.ToInt32(_sceneType))
        {
        }

        public int sceneTypeId
        {
            get { return _m_iSceneType; }
        }

        public bool isEntered
        {
            get { return _m_bIsEntered; }
        }

        public bool isInited
        {
            get { return _m_bIsInited; }
        }

        /// <summary>
        /// True for a scene entered beside the current one, which quitting others leaves alone.
        /// </summary>
        public virtual bool isAdditionScene
        {
            get { return false; }
        }

        protected abstract void _onEnterScene();
        protected abstract void _onQuitScene();
        protected abstract void _onSceneInited();

        public virtual void enterScene()
        {
            if (_m_bIsEntered)
            {
                return;
            }
            ALSceneCore.instance._onSceneEnter(this);
            _m_bIsEntered = true;
            _m_bIsInited = false;
            _onEnterScene();
        }

        public virtual void quitScene()
        {
            if (!_m_bIsEntered)
            {
                return;
            }
            _m_bIsEntered = false;
            _m_bIsInited = false;
            _m_lInitDelegateList.Clear();
            ALSceneCore.instance._onSceneQuit(this);
            _onQuitScene();
            List<System.Action> quitList = _m_lQuitDelegateList;
            _m_lQuitDelegateList = new List<System.Action>();
            for (int i = 0; i < quitList.Count; i++)
            {
                quitList[i]();
            }
        }

        public virtual void setSceneInited()
        {
            if (!_m_bIsEntered || _m_bIsInited)
            {
                return;
            }
            _m_bIsInited = true;
            _onSceneInited();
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

        /// <summary>
        /// Runs _delegate once the entered scene is ready for it, that is inited.
        /// </summary>
        public void regEnterDelegate(System.Action _delegate)
        {
            regInitDelegate(_delegate);
        }

        /// <summary>
        /// Runs _delegate when the scene quits next.
        /// </summary>
        public void regQuitDelegate(System.Action _delegate)
        {
            if (null == _delegate)
            {
                return;
            }
            _m_lQuitDelegateList.Add(_delegate);
        }
    }
}
