// Stand-in for Unity's UI (UnityEngine.UI): a text label. It holds its string; nothing is drawn, and
// the preferred size is worked out from the characters and the font size as a plain estimate:
// a wide (CJK) character takes fontSize, any other half of it, a line takes fontSize.
using System.Text.RegularExpressions;

namespace UnityEngine.UI
{
    public class Text : MaskableGraphic
    {
        private static readonly Regex s_RichTextTag = new Regex("<[^<>]+>");

        private string m_Text = string.Empty;
        private int m_FontSize = 14;

        public virtual string text
        {
            get { return m_Text; }
            set
            {
                string newText = value ?? string.Empty;
                if (m_Text == newText)
                {
                    return;
                }
                m_Text = newText;
                SetVerticesDirty();
            }
        }

        /// <summary>The width of the longest line, without wrapping.</summary>
        public virtual float preferredWidth
        {
            get
            {
                float widest = 0;
                foreach (string line in _lines())
                {
                    widest = Mathf.Max(widest, _lineWidth(line));
                }
                return widest;
            }
        }

        /// <summary>The height of the text wrapped at the width of its rect (if it has one).</summary>
        public virtual float preferredHeight
        {
            get
            {
                RectTransform rt = rectTransform;
                float wrapWidth = null != rt ? rt.rect.width : 0;
                int lineCount = 0;
                foreach (string line in _lines())
                {
                    float width = _lineWidth(line);
                    lineCount += (wrapWidth > 0 && width > wrapWidth) ? Mathf.CeilToInt(width / wrapWidth) : 1;
                }
                return lineCount * m_FontSize;
            }
        }

        private string[] _lines()
        {
            string plain = s_RichTextTag.Replace(m_Text, string.Empty);
            return plain.Length == 0 ? new string[0] : plain.Split('\n');
        }

        private float _lineWidth(string line)
        {
            float width = 0;
            foreach (char c in line)
            {
                width += c > 0x2E7F ? m_FontSize : m_FontSize * 0.5f;
            }
            return width;
        }
    }
}
