using UnityEngine;

namespace GarvaFen
{
    /// <summary>
    /// A setting kept on the device as one string under its save key: init reads it back,
    /// saveSetting stores it.
    /// </summary>
    public abstract class _AALBasicSettingInfo
    {
        private string _m_sSavePath;

        protected _AALBasicSettingInfo(string _savePath)
        {
            _m_sSavePath = _savePath;
        }

        public string savePath
        {
            get { return _m_sSavePath; }
        }

        protected abstract string _makeSettingStr();
        protected abstract void _initSettingStr(string _infoStr);

        /// <summary>
        /// Reads the stored string; with none stored the setting keeps its defaults.
        /// </summary>
        public void init()
        {
            _initSettingStr(PlayerPrefs.GetString(_m_sSavePath, string.Empty));
        }

        public void saveSetting()
        {
            PlayerPrefs.SetString(_m_sSavePath, _makeSettingStr());
            PlayerPrefs.Save();
        }
    }
}
