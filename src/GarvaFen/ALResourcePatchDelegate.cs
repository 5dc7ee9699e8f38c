/*
 * Two download delegates turn a finished WWW download of a compressed patch into an added patch
 * file. Each keeps the downloaded bytes and starts a worker thread that calls the resource core's
 * _addPatchFile. Each passes itself as the SevenZip progress sink, so unzipSize can be polled
 * during extraction. The load variant then queues itself with ALMonoTaskMgr, so that deal can load
 * the asset with its callbacks. The update variant only reports done or failed.
 */
using UnityEngine;

namespace GarvaFen
{
    /// <summary>
    /// 加载补丁包的资源文件的WWW下载代理类
    /// </summary>
    public class ALResourcePatchLoadWWWDelegate : _AALWWWDownloadDelegate, _IALBaseMonoTask, SevenZip.ICodeProgress
    {
        //资源管理器实例
        private ALResourceCore _m_rcResourceCore = null;
        //资源包版本信息
        private ALAssetBundleVersionInfo _m_viVersionInfo = null;
        //加载回调代理
        private _assetDownloadedDelegate _m_dLoadDelegate = null;
        private _assetDownloadedDelegate _m_dLateLoadDelegate = null;
        //压缩的资源包的字节数组
        private byte[] _m_bWWWBytes = null;
        //解压后的文件大小
        private long _m_lUnzipSize = 0;

        public ALResourcePatchLoadWWWDelegate(ALResourceCore _resourceCore, ALAssetBundleVersionInfo _versionInfo, _assetDownloadedDelegate _delegate, _assetDownloadedDelegate _lateDelegate)
        {
            _m_rcResourceCore = _resourceCore;
            _m_viVersionInfo = _versionInfo;
            _m_dLoadDelegate = _delegate;
            _m_dLateLoadDelegate = _lateDelegate;
            _m_bWWWBytes = null;
            _m_lUnzipSize = 0;
        }

        /// <summary>
        /// Bytes decompressed so far: SetProgress updates it during extraction, and it is set to
        /// the version's fileSize once _addPatchFile returns.
        /// </summary>
        public long unzipSize
        {
            get { return _m_lUnzipSize; }
        }

        /// <summary>
        /// 解压成功后的处理逻辑
        /// </summary>
        public void deal()
        {
            // Asks the core's patch info to load the asset at the version's path with both
            // callbacks, and logs that path if the load is refused.
            if (!_m_rcResourceCore._patchInfo.loadAsset(_m_viVersionInfo.assetPath, _m_dLoadDelegate, _m_dLateLoadDelegate))
            {
                Debug.LogError("Resource Core Load Asset Fail: " + _m_viVersionInfo.assetPath);
                return;
            }
        }

        /// <summary>
        /// 资源下载完成
        /// </summary>
        /// <param name="_wwwObj"></param>
        protected internal override void _onWWWLoaded(WWW _wwwObj)
        {
            // A null WWW skips the write and goes straight to _finalStep, marking the delegate
            // done without a patch file.
            if (_wwwObj == null)
            {
                _finalStep();
                return;
            }
            // The bytes are held in a field because the worker thread started below reads them
            // from there.
            _m_bWWWBytes = _wwwObj.bytes;
            System.Threading.Thread thw = new System.Threading.Thread(_writeFileThread);
            thw.Start();
        }

        /// <summary>
        /// 写文件线程
        /// </summary>
        protected void _writeFileThread()
        {
            try
            {
                // Passing this as the progress sink lets SetProgress receive output sizes while
                // the patch is decompressed and added.
                _m_rcResourceCore._addPatchFile(_m_viVersionInfo, _m_bWWWBytes, this);
            }
            catch (System.Exception)
            {
                _m_bWWWBytes = null;
                // On an exception the bytes are dropped and setDealFail is queued as a task, so
                // _finalStep is never reached.
                ALMonoTaskMgr.instance.addMonoTask(new ALCommonActionMonoTask(setDealFail));
                return;
            }
            _m_lUnzipSize = _m_viVersionInfo.fileSize;
            _m_bWWWBytes = null;
            _finalStep();
        }

        protected void _finalStep()
        {
            // Marks the delegate done, then hands the delegate itself to the task manager as a
            // mono task.
            setDealDone();
            ALMonoTaskMgr.instance.addMonoTask(this);
        }

        public void SetProgress(long _inSize, long _outSize)
        {
            // Only the output size is kept, and the input size is ignored.
            _m_lUnzipSize = _outSize;
        }
    }

    /// <summary>
    /// 更新补丁包的下载代理类
    /// </summary>
    public class ALResourcePatchUpdateWWWDelegate : _AALWWWDownloadDelegate, SevenZip.ICodeProgress
    {
        //资源包的解压缩管理器
        private ALResourceCore _m_rcResourceCore = null;
        //资源包版本信息
        private ALAssetBundleVersionInfo _m_viVersionInfo = null;
        //压缩的资源包的字节数组
        private byte[] _m_bWWWBytes = null;
        //解压后的文件大小
        private long _m_lUnzipSize = 0;

        public ALResourcePatchUpdateWWWDelegate(ALResourceCore _resourceCore, ALAssetBundleVersionInfo _versionInfo)
        {
            _m_rcResourceCore = _resourceCore;
            _m_viVersionInfo = _versionInfo;
            _m_bWWWBytes = null;
            _m_lUnzipSize = 0;
        }

        public long unzipSize
        {
            get { return _m_lUnzipSize; }
        }

        /// <summary>
        /// Paired with unzipSize to show progress: for example, 512 of 2048 bytes decompressed is
        /// one quarter.
        /// </summary>
        public long totalUnzipSize
        {
            get { return _m_viVersionInfo.fileSize; }
        }

        /// <summary>
        /// 资源下载完成
        /// </summary>
        /// <param name="_wwwObj"></param>
        protected internal override void _onWWWLoaded(WWW _wwwObj)
        {
            if (_wwwObj == null)
            {
                // In this variant a null WWW fails at once on the calling thread, not through the
                // task manager.
                setDealFail();
                return;
            }
            _m_bWWWBytes = _wwwObj.bytes;
            System.Threading.Thread thw = new System.Threading.Thread(_writeFileThread);
            thw.Start();
        }

        /// <summary>
        /// 写文件线程
        /// </summary>
        protected void _writeFileThread()
        {
            try
            {
                // Both success and failure are reported by queueing setDealDone or setDealFail as
                // tasks, rather than calling them on this worker thread.
                _m_rcResourceCore._addPatchFile(_m_viVersionInfo, _m_bWWWBytes, this);
                _m_lUnzipSize = _m_viVersionInfo.fileSize;
                _m_bWWWBytes = null;
                ALMonoTaskMgr.instance.addMonoTask(new ALCommonActionMonoTask(setDealDone));
            }
            catch (System.Exception)
            {
                ALMonoTaskMgr.instance.addMonoTask(new ALCommonActionMonoTask(setDealFail));
            }
        }

        public void SetProgress(long _inSize, long _outSize)
        {
            _m_lUnzipSize = _outSize;
        }
    }
}
