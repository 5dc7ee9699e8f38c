using System;
using UnityEngine;

#if UNITY_EDITOR
using UnityEditor;
#endif

/// <summary>
/// 文本类。将文本中带*号的字符进行多语言翻译。
/// </summary>
public class WCGText : UnityEngine.UI.Text
{
    [HideInInspector, SerializeField]
    private string mainText = string.Empty;
    public override string text
    {
        get
        {
            return base.text;
        }
        set
        {
            mainText = value;
            if (string.IsNullOrEmpty(value))
            {
                base.text = value;
                return;
            }
            if (value.Length >= 2 && (value[0].Equals('*') || value[1].Equals('*')))
                base.text = WCGSingleton<WCGTextTranslate>.instance.getLanguage(value);
            else
                base.text = value;
        }
    }

    protected override void Awake()
    {
        base.Awake();
        if (text.Length >= 2 && (text[0].Equals('*') || text[1].Equals('*')) || string.IsNullOrEmpty(mainText))
            mainText = text;
        text = mainText;
    }
}
