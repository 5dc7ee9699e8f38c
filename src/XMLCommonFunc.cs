using System;
using System.Xml;

/// <summary>
/// Walks an XML element for the AI and auto battle tables: each attribute goes to the attribute
/// handler (name, value) and each child element to the child handler (node, name), which answers
/// whether it knew the element.
/// </summary>
public class XMLCommonFunc
{
    public static void readXML<T>(string _xmlStr, T _obj, Func<T, XmlNode, string, bool> _childDealer, Action<T, string, string> _attrDealer)
    {
        XmlDocument doc = new XmlDocument();
        doc.LoadXml(_xmlStr);
        readXML(doc.DocumentElement, _obj, _childDealer, _attrDealer);
    }

    public static void readXML<T>(XmlNode _rootNode, T _obj, Func<T, XmlNode, string, bool> _childDealer, Action<T, string, string> _attrDealer)
    {
        if (null == _rootNode)
        {
            return;
        }

        if (null != _attrDealer && null != _rootNode.Attributes)
        {
            foreach (XmlAttribute attr in _rootNode.Attributes)
            {
                _attrDealer(_obj, attr.Name, attr.Value);
            }
        }

        if (null == _childDealer)
        {
            return;
        }
        foreach (XmlNode child in _rootNode.ChildNodes)
        {
            if (child.NodeType != XmlNodeType.Element)
            {
                continue;
            }
            if (!_childDealer(_obj, child, child.Name))
            {
                UnityEngine.Debug.LogError("unknown xml node: " + child.Name);
            }
        }
    }
}
