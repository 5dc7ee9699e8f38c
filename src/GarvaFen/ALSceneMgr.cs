/*
 * Shared entry point for loading engine scenes additively. loadSingleScene starts LoadSceneAsync
 * and hands the operation to an ALSceneLoadMonoTask on the mono task manager. Each time deal runs,
 * the task reports progress and re-adds itself for the next frame until the load is done. It then
 * reports 1 and passes an ALSceneInfo for the scene found by name.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

namespace GarvaFen
{
    /// <summary>
    /// Loads engine scenes beside the start scene.
    /// </summary>
    public class ALSceneMgr
    {
        private static ALSceneMgr _g_instance = new ALSceneMgr();

        protected ALSceneMgr()
        {
        }

        public static ALSceneMgr instance
        {
            get
            {
                if (null == _g_instance)
                {
                    _g_instance = new ALSceneMgr();
                }
                return _g_instance;
            }
        }

        /// <summary>
        /// Loads the scene of _sceneName; _processDelegate gets the progress a frame and
        /// _doneDelegate the loaded scene.
        /// </summary>
        public void loadSingleScene(string _sceneName, System.Action<float> _processDelegate, System.Action<ALSceneInfo> _doneDelegate)
        {
            // Additive mode keeps the scenes already open; nothing in this method unloads them.
            AsyncOperation operation = SceneManager.LoadSceneAsync(_sceneName, LoadSceneMode.Additive);
            ALMonoTaskMgr.instance.addMonoTask(new ALSceneLoadMonoTask(_sceneName, operation, _processDelegate, _doneDelegate));
        }
    }

    /// <summary>
    /// Waits for a scene load to finish.
    /// </summary>
    public class ALSceneLoadMonoTask : _IALBaseMonoTask
    {
        private string _m_sSceneName;
        private AsyncOperation _m_aoOperation;
        private System.Action<float> _m_dProcessDelegate;
        private System.Action<ALSceneInfo> _m_dDoneDelegate;

        public ALSceneLoadMonoTask(string _sceneName, AsyncOperation _operation, System.Action<float> _processDelegate, System.Action<ALSceneInfo> _doneDelegate)
        {
            _m_sSceneName = _sceneName;
            _m_aoOperation = _operation;
            _m_dProcessDelegate = _processDelegate;
            _m_dDoneDelegate = _doneDelegate;
        }

        public void deal()
        {
            // A null operation is treated as finished, so the delegates still run once.
            if (null != _m_aoOperation && !_m_aoOperation.isDone)
            {
                if (null != _m_dProcessDelegate)
                {
                    _m_dProcessDelegate(_m_aoOperation.progress);
                }
                // Re-adding itself for the next frame keeps the polling going; returning without
                // it would end the wait.
                ALMonoTaskMgr.instance.addNextFrameTask(this);
                return;
            }
            if (null != _m_dProcessDelegate)
            {
                // Sends a final full value whatever progress the operation last reported.
                _m_dProcessDelegate(1f);
            }
            if (null != _m_dDoneDelegate)
            {
                // The scene is looked up by name. If no loaded scene has that name, GetSceneByName
                // gives an invalid Scene, and the ALSceneInfo's discard then does nothing.
                _m_dDoneDelegate(new ALSceneInfo(SceneManager.GetSceneByName(_m_sSceneName)));
            }
        }
    }
}
