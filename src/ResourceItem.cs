using System;
using System.Drawing;

namespace ixtalio
{
    /// <summary>
    /// ResourceItem class. An entry of the page's resource pool; its file lies in the page's
    /// resource folder, named by the resource no and the extension of its type.
    /// </summary>
    public class ResourceItem : IComparable
    {
        //////////////////////////////////////////////////
        // Member variable

        private byte m_byteResourceNo;
        private string m_strResourceBasePath = "";
        private string m_strResourceName = "";
        private ResourceType m_enumResourceType;
        private bool m_boolDeployed;
        private bool m_boolUsed;
        private byte m_byteOrderNo;
        private RectangleF m_rectBounds;

        //////////////////////////////////////////////////
        // Constructors

        /// <summary>Constructor</summary>
        /// <param name="p_byteResourceNo">Resource No.</param>
        /// <param name="p_strResourceBasePath">A base path of resources.</param>
        public ResourceItem(byte p_byteResourceNo, string p_strResourceBasePath)
        {
            this.m_byteResourceNo = p_byteResourceNo;
            this.m_strResourceBasePath = p_strResourceBasePath;
        }

        //////////////////////////////////////////////////
        // Properties

        public byte ResourceNo
        {
            get { return m_byteResourceNo; }
        }

        public string ResourceName
        {
            get { return m_strResourceName; }
            set { m_strResourceName = value; }
        }

        public ResourceType ResourceType
        {
            get { return m_enumResourceType; }
            set { m_enumResourceType = value; }
        }

        public bool Deployed
        {
            get { return m_boolDeployed; }
            set { m_boolDeployed = value; }
        }

        public bool Used
        {
            get { return m_boolUsed; }
            set { m_boolUsed = value; }
        }

        public byte OrderNo
        {
            get { return m_byteOrderNo; }
            set { m_byteOrderNo = value; }
        }

        public RectangleF Bounds
        {
            get { return m_rectBounds; }
            set { m_rectBounds = value; }
        }

        //////////////////////////////////////////////////
        // Methods

        /// <summary>The path of the resource file.</summary>
        public string GetResourceFilePath()
        {
            return m_strResourceBasePath + "\\" + m_byteResourceNo.ToString()
                + FileUtil.GetFileExtFromResouceType(m_enumResourceType);
        }

        /// <summary>Orders resources by OrderNo (ResourceManager.ReOrderResource).</summary>
        public int CompareTo(object p_objOther)
        {
            return m_byteOrderNo.CompareTo(((ResourceItem)p_objOther).OrderNo);
        }
    }
}
