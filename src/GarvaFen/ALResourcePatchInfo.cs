using System.Collections.Generic;
using System.IO;
using System.Text;
using UnityEngine;

namespace GarvaFen
{
    /// <summary>
    /// The local folder of a resource core: its asset bundles at their asset paths, and the version
    /// list of what it holds in the file VERSION_FILE. That file has the set's version number on
    /// its first line, then a line "assetPath|hashTag|versionNum|fileSize" a bundle.
    /// </summary>
    public class ALResourcePatchInfo
    {
        public const string VERSION_FILE = "version_list.txt";
        public const char VERSION_SPLIT = '|';

        private string _m_sFolderName;
        private string _m_sLocalFullPath;
        private long _m_lVersionNum = 0;
        private Dictionary<string, ALAssetBundleVersionInfo> _m_dVersionInfoDic = new Dictionary<string, ALAssetBundleVersionInfo>();
        private Dictionary<string, ALAssetBundleObj> _m_dLoadedAssetDic = new Dictionary<string, ALAssetBundleObj>();
        private object _m_oLock = new object();

        public ALResourcePatchInfo(string _folderName, string _rootPath)
        {
            _m_sFolderName = _folderName;
            _m_sLocalFullPath = _rootPath + "/" + _folderName;
        }

        public string folderName
        {
            get { return _m_sFolderName; }
        }

        public string patchLocalFullPath
        {
            get { return _m_sLocalFullPath; }
        }

        public long versionNum
        {
            get { return _m_lVersionNum; }
        }

        public ALAssetBundleVersionInfo getVersionInfo(string _assetPath)
        {
            lock (_m_oLock)
            {
                ALAssetBundleVersionInfo info = null;
                _m_dVersionInfoDic.TryGetValue(_assetPath, out info);
                return info;
            }
        }

        public List<ALAssetBundleVersionInfo> getVersionInfoList()
        {
            lock (_m_oLock)
            {
                return new List<ALAssetBundleVersionInfo>(_m_dVersionInfoDic.Values);
            }
        }

        /// <summary>
        /// Reads the version list of the folder; a folder without one holds nothing yet.
        /// </summary>
        public void readVersion()
        {
            string path = _m_sLocalFullPath + "/" + VERSION_FILE;
            long versionNum = 0;
            List<ALAssetBundleVersionInfo> list = File.Exists(path) ? parseVersionList(File.ReadAllText(path), out versionNum) : new List<ALAssetBundleVersionInfo>();
            lock (_m_oLock)
            {
                _m_lVersionNum = versionNum;
                _m_dVersionInfoDic.Clear();
                for (int i = 0; i < list.Count; i++)
                {
                    _m_dVersionInfoDic[list[i].assetPath] = list[i];
                }
            }
        }

        public void saveVersion()
        {
            Directory.CreateDirectory(_m_sLocalFullPath);
            string text;
            lock (_m_oLock)
            {
                text = makeVersionList(_m_lVersionNum, new List<ALAssetBundleVersionInfo>(_m_dVersionInfoDic.Values));
            }
            File.WriteAllText(_m_sLocalFullPath + "/" + VERSION_FILE, text);
        }

        public void setVersionNum(long _versionNum)
        {
            _m_lVersionNum = _versionNum;
        }

        public static List<ALAssetBundleVersionInfo> parseVersionList(string _text, out long _versionNum)
        {
            _versionNum = 0;
            List<ALAssetBundleVersionInfo> list = new List<ALAssetBundleVersionInfo>();
            string[] lines = _text.Replace("\r", string.Empty).Split('\n');
            if (lines.Length == 0 || !long.TryParse(lines[0].Trim(), out _versionNum))
            {
                return list;
            }
            for (int i = 1; i < lines.Length; i++)
            {
                string[] fields = lines[i].Split(VERSION_SPLIT);
                if (fields.Length < 4)
                {
                    continue;
                }
                ALAssetBundleVersionInfo info = new ALAssetBundleVersionInfo();
                info.assetPath = fields[0];
                info.hashTag = fields[1];
                long.TryParse(fields[2], out info.versionNum);
                long.TryParse(fields[3], out info.fileSize);
                list.Add(info);
            }
            return list;
        }

        public static string makeVersionList(long _versionNum, List<ALAssetBundleVersionInfo> _list)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append(_versionNum).Append('\n');
            for (int i = 0; i < _list.Count; i++)
            {
                ALAssetBundleVersionInfo info = _list[i];
                builder.Append(info.assetPath).Append(VERSION_SPLIT).Append(info.hashTag).Append(VERSION_SPLIT)
                    .Append(info.versionNum).Append(VERSION_SPLIT).Append(info.fileSize).Append('\n');
            }
            return builder.ToString();
        }

        /// <summary>
        /// Writes one bundle into the folder and records its version; may run off the main loop.
        /// </summary>
        public void addPatchFile(ALAssetBundleVersionInfo _versionInfo, byte[] _fileBytes)
        {
            string path = _m_sLocalFullPath + "/" + _versionInfo.assetPath;
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllBytes(path, _fileBytes);
            lock (_m_oLock)
            {
                _m_dVersionInfoDic[_versionInfo.assetPath] = _versionInfo;
                if (_versionInfo.versionNum > _m_lVersionNum)
                {
                    _m_lVersionNum = _versionInfo.versionNum;
                }
            }
        }

        /// <summary>
        /// Loads a bundle of the folder, once: later loads get the same object. The delegate, then
        /// the late delegate, get the result at once. False when the bundle can't be loaded.
        /// </summary>
        public bool loadAsset(string _assetPath, _assetDownloadedDelegate _delegate, _assetDownloadedDelegate _lateDelegate)
        {
            ALAssetBundleObj bundleObj = null;
            if (!_m_dLoadedAssetDic.TryGetValue(_assetPath, out bundleObj))
            {
                // A bundle that the folder doesn't hold yet is the one that ships with the game, in
                // the streaming assets' folder of the same name.
                string path = _m_sLocalFullPath + "/" + _assetPath;
                if (!File.Exists(path) && !Directory.Exists(path))
                {
                    path = Application.streamingAssetsPath + "/" + _m_sFolderName + "/" + _assetPath;
                }
                AssetBundle bundle = AssetBundle.LoadFromFile(path);
                if (null == bundle)
                {
                    return false;
                }
                bundleObj = new ALAssetBundleObj(_assetPath, bundle);
                _m_dLoadedAssetDic.Add(_assetPath, bundleObj);
            }
            if (null != _delegate)
            {
                _delegate(true, bundleObj);
            }
            if (null != _lateDelegate)
            {
                _lateDelegate(true, bundleObj);
            }
            return true;
        }
    }
}
