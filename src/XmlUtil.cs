/*
 * Reads and writes an XML file through slash-separated paths that are resolved under a root
 * element named root. Every path lookup first runs PrepareParentNode, which creates the
 * declaration, the root and any missing parent elements. GetNode and the indexers also create the
 * final element and attribute, so even reads change the in-memory document. Nothing reaches disk
 * until SaveToFile.
 */
using System;
using System.Xml;
using System.Windows.Forms;

namespace ixtalio
{
    public class XmlUtil
    {
        private XmlDocument m_xdXmlDoc;
        private string m_strXmlFilePath;

        public static XmlUtil GetInstance(string p_strXmlPath)
        {
            return new XmlUtil(p_strXmlPath);
        }

        public XmlUtil(string p_strXmlFilePath)
        {
            m_strXmlFilePath = p_strXmlFilePath;
            m_xdXmlDoc = new XmlDocument();
            // With no resolver set, loading does not fetch external entities or DTDs.
            m_xdXmlDoc.XmlResolver = null;
            // A missing or malformed file is ignored and leaves an empty document, which
            // CreateRootNode fills on first use.
            try
            {
                m_xdXmlDoc.Load(m_strXmlFilePath);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Writes the whole document back to the load path; unlike the load, errors here are not
        /// caught.
        /// </summary>
        public void SaveToFile()
        {
            m_xdXmlDoc.Save(m_strXmlFilePath);
        }

        private XmlNode CreateRootNode()
        {
            // If the first child is not a declaration, one is inserted at the front.
            XmlDeclaration xdXmlDec = m_xdXmlDoc.FirstChild as XmlDeclaration;
            if (xdXmlDec == null)
            {
                xdXmlDec = m_xdXmlDoc.CreateXmlDeclaration("1.0", "utf-8", "");
                m_xdXmlDoc.PrependChild(xdXmlDec);
            }

            // Paths are queried under /root, so nodes are found only when the existing document
            // element is named root.
            XmlNode xnRoot = m_xdXmlDoc.DocumentElement;
            if (xnRoot == null)
            {
                xnRoot = m_xdXmlDoc.CreateElement("root");
                m_xdXmlDoc.AppendChild(xnRoot);
            }

            return xnRoot;
        }

        /// <summary>
        /// Walks every segment but the last, creating each missing element under the previous one,
        /// and returns the direct parent. Example: "a/b/c" queries /root/a, then /root/a/b, and
        /// returns b; a one-segment path returns the root. When several elements match, the first
        /// is used.
        /// </summary>
        private XmlNode PrepareParentNode(string p_strXPath)
        {
            XmlNode xnRoot = CreateRootNode();

            XmlNode xnCur = xnRoot;
            XmlNode xnPre = xnRoot;
            string strParentXPath = "/root/";

            string[] strPath = p_strXPath.Split('/');
            for (int key = 0; key < strPath.Length - 1; key++)
            {
                string strValue = strPath[key];

                strParentXPath += strValue;
                xnCur = m_xdXmlDoc.SelectSingleNode(strParentXPath);

                if (xnCur == null)
                {
                    xnCur = m_xdXmlDoc.CreateElement(strValue);
                    xnPre.AppendChild(xnCur);
                }

                strParentXPath += "/";
                xnPre = xnCur;
            }

            return xnCur;
        }

        /// <summary>
        /// Returns the first element at the path, creating it under the prepared parent when none
        /// exists.
        /// </summary>
        public XmlNode GetNode(string p_strXPath)
        {
            XmlNode result = null;

            XmlNode xnParentNode = PrepareParentNode(p_strXPath);
            string[] strPath = p_strXPath.Split('/');
            string strNodeName = strPath[strPath.Length - 1];
            string strXPath = "/root/" + p_strXPath;
            result = m_xdXmlDoc.SelectSingleNode(strXPath);

            if (result == null)
            {
                result = m_xdXmlDoc.CreateElement(strNodeName);
                xnParentNode.AppendChild(result);
            }

            return result;
        }

        /// <summary>
        /// Removes only the matching elements that sit under the first-match parent; same-named
        /// elements under other parents reached by the same path are left in place.
        /// </summary>
        public void ClearNodeList(string p_strXPath)
        {
            XmlNode xnParentNode = PrepareParentNode(p_strXPath);

            //제거
            XmlNodeList xnlNodes = GetNodeList(p_strXPath);
            if (xnlNodes != null)
            {
                foreach (XmlNode xnChild in xnlNodes)
                {
                    if (xnChild.ParentNode == xnParentNode)
                    {
                        xnParentNode.RemoveChild(xnChild);
                    }
                }
            }
        }

        /// <summary>
        /// Creates missing parents but not the leaf, so the result may be an empty list.
        /// </summary>
        public XmlNodeList GetNodeList(string p_strXPath)
        {
            XmlNodeList result = null;

            PrepareParentNode(p_strXPath);
            string[] strPath = p_strXPath.Split('/');
            string strNodeName = strPath[strPath.Length - 1];
            string strXPath = "/root/" + p_strXPath;
            result = m_xdXmlDoc.SelectNodes(strXPath);
            return result;
        }

        /// <summary>
        /// Appends a new element even when one with that name already exists, so repeated entries
        /// can sit side by side.
        /// </summary>
        public XmlNode GetNewNode(string p_strXPath)
        {
            XmlNode result = null;

            XmlNode xnParentNode = PrepareParentNode(p_strXPath);
            string[] strPath = p_strXPath.Split('/');
            string strNodeName = strPath[strPath.Length - 1];
            result = m_xdXmlDoc.CreateElement(strNodeName);

            xnParentNode.AppendChild(result);

            return result;
        }

        /// <summary>
        /// Finds the attribute or creates an empty one; an empty name returns null.
        /// </summary>
        public XmlAttribute GetAttribute(XmlNode p_xnXmlNode, string p_strAttributeName)
        {
            if (p_strAttributeName != "")
            {
                XmlAttribute xaResult = p_xnXmlNode.Attributes[p_strAttributeName];
                if (xaResult == null)
                {
                    xaResult = m_xdXmlDoc.CreateAttribute(p_strAttributeName);
                    p_xnXmlNode.Attributes.Append(xaResult);
                }
                return xaResult;
            }
            return null;
        }

        /// <summary>
        /// Unlike GetAttribute, creates nothing, and returns an empty string for a missing
        /// attribute or an empty name.
        /// </summary>
        public string GetAttributeValue(XmlNode p_xnXmlNode, string p_strAttributeName)
        {
            if (p_strAttributeName != "")
            {
                XmlAttribute xaResult = p_xnXmlNode.Attributes[p_strAttributeName];
                if (xaResult != null)
                {
                    return xaResult.Value;
                }
            }
            return "";
        }

        /// <summary>
        /// Creates the node and the attribute when missing, then sets the value.
        /// </summary>
        public void SetNodeAttributeValue(string p_strXPath, string p_strAttributeName, string p_strValue)
        {
            if (p_strAttributeName != "")
            {
                XmlNode xnNode = GetNode(p_strXPath);
                SetNodeAttributeValue(xnNode, p_strAttributeName, p_strValue);
            }
        }

        public void SetNodeAttributeValue(XmlNode p_xnXmlNode, string p_strAttributeName, string p_strValue)
        {
            if (p_strAttributeName != "")
            {
                XmlAttribute xaResult = GetAttribute(p_xnXmlNode, p_strAttributeName);
                if (xaResult != null)
                {
                    xaResult.Value = p_strValue;
                }
            }
        }

        /// <summary>
        /// The getter creates the element when missing, so reading an absent path returns an empty
        /// string and adds an empty element.
        /// </summary>
        public string this[string p_strXPath]
        {
            get
            {
                XmlNode xnNode = GetNode(p_strXPath);
                if (xnNode != null)
                {
                    return xnNode.InnerText;
                }
                return "";
            }
            set
            {
                XmlNode xnNode = GetNode(p_strXPath);
                if (xnNode != null)
                {
                    xnNode.InnerText = value;
                }
            }
        }

        /// <summary>
        /// Reading also creates a missing element and an empty attribute; an empty attribute name
        /// returns an empty string and changes nothing.
        /// </summary>
        public string this[string p_strXPath, string p_strAttributeName]
        {
            get
            {
                if (p_strAttributeName != "")
                {
                    XmlNode xnNode = GetNode(p_strXPath);
                    if (xnNode != null)
                    {
                        XmlAttribute xaAttribute = GetAttribute(xnNode, p_strAttributeName);
                        if (xaAttribute != null)
                        {
                            return xaAttribute.Value;
                        }
                    }
                }
                return "";
            }
            set
            {
                if (p_strAttributeName != "")
                {
                    XmlNode xnNode = GetNode(p_strXPath);
                    if (xnNode != null)
                    {
                        XmlAttribute xaAttribute = GetAttribute(xnNode, p_strAttributeName);
                        if (xaAttribute != null)
                        {
                            xaAttribute.Value = value;
                        }
                    }
                }
            }
        }
    }
}
