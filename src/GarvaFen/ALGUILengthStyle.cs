namespace GarvaFen
{
    /// <summary>
    /// A length of a window: a share of its parent's (num of 1), a fixed number, or the parent's
    /// less a number.
    /// </summary>
    [System.Serializable]
    public class ALGUILengthStyle
    {
        public ALGUILengthType lengthType;
        public float num;

        public ALGUILengthStyle()
        {
            lengthType = ALGUILengthType.NUM;
            num = 0;
        }

        public ALGUILengthStyle(ALGUILengthStyle _src)
        {
            lengthType = _src.lengthType;
            num = _src.num;
        }

        public float getLength(float _parentLength)
        {
            switch (lengthType)
            {
                case ALGUILengthType.PARENT_PERCENT:
                    return _parentLength * num;
                case ALGUILengthType.CUT_NUM:
                    return _parentLength - num;
                default:
                    return num;
            }
        }
    }
}
