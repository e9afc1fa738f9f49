using System;
using System.Collections;
using System.Xml;

namespace ixtalio
{
    /// <summary>
    /// PageManager class.
    /// </summary>
    public class PageManager
    {
	    //////////////////////////////////////////////////
	    // Member variable

	    /// <summary>Page list.</summary>
	    private ArrayList m_arrayPageList = null;

        /// <summary>Page place type.</summary>
        private PagePlaceType m_enumPagePlaceType;
	    //////////////////////////////////////////////////
	    // Constructors and destructor

        /// <summary>Constructor</summary>
        /// <param name="p_enumPagePlaceType">Page place type.</param>
        public PageManager(PagePlaceType p_enumPagePlaceType)
	    {
		    // Create a list for page.
		    m_arrayPageList = new ArrayList();

            // Set page place type.
            this.m_enumPagePlaceType = p_enumPagePlaceType;
	    }

	    /// <summary>Destructor</summary>
	    ~PageManager()
	    {
		    // A memory for ArrayList class is decomposed.
		    this.m_arrayPageList.Clear();
		    // Dropping the reference lets the list be collected with the manager; after this line
		    // every other member would throw on a null list.
		    this.m_arrayPageList = null;
	    }

        //////////////////////////////////////////////////
        // Methods

	    /// <summary>Get a total of pages.</summary>
	    /// <returns>The total of pages.</returns>
	    public int GetPageCount()
	    {
		    // Counts only pages held in memory, including pages created but not yet written out by
		    // SavePageList.
		    return this.m_arrayPageList.Count;
	    }

	    /// <summary>Get an item of the page.</summary>
	    /// <param name="index">A position to designate.</param>
	    /// <returns>The instance of page item class.</returns>
	    public PageItem GetPageItem(int index)
	    {
		    // Throws ArgumentOutOfRangeException when the index is negative or not below
		    // GetPageCount().
		    return(PageItem)this.m_arrayPageList[index];
	    }

        /// <summary>Create the page Id.</summary>
        /// <returns>Created page Id.</returns>
        public string GetNextPageId()
        {
            // The "B" format gives a braced GUID such as {xxxxxxxx-xxxx-xxxx-xxxx-xxxxxxxxxxxx},
            // so ids from separate sessions do not collide and need no counter.
            return Guid.NewGuid().ToString("B");
        }

        /// <summary>Get page base path.</summary>
        /// <returns>Page base path.</returns>
        private string GetPageBasePath()
	    {
            // For IXTALIO Master view.
            if (m_enumPagePlaceType == PagePlaceType.IxtalioMasterPage)
            {
                // Master pages and temp pages live under different work folders, so one page id
                // can exist in both places without clashing.
                return FileUtil.GetSolutionDir(SolutionDirType.IxtalioDataWorkMasterDir);
            }

            // For IXTALIO Temp view.
            if (m_enumPagePlaceType == PagePlaceType.IxtalioTempPage)
            {
                return FileUtil.GetSolutionDir(SolutionDirType.IxtalioDataWorkTempDir);
            }

            // Any other place type yields an empty base path, which PageItem then receives
            // unchanged.
            return "";
        }

        /// <summary>Page list load.</summary>
        /// <param name="p_xuXml">A XmlUtil instance to load from.</param>
        public void LoadPageList(XmlUtil p_xuXml)
	    {
            // Existing pages are dropped without deleting their files, because the pages about to
            // be loaded may use those same files.
            DeleteAllLecturePage(false);

            // Declare the variable.
            string strPageId = "";

            // Set up a list of node.
            XmlNodeList scoPageInfoNodeList = p_xuXml.GetNodeList("pages/page");

            // Check nodes.
            foreach (XmlNode scoPageInfoNode in scoPageInfoNodeList)
            {
                // Get the page Id.
                strPageId = p_xuXml.GetAttributeValue(scoPageInfoNode, "id");

                // Load the page
                LoadLecturePage(strPageId);
            }
	    }

        /// <summary>Page list save.</summary>
        /// <param name="p_xuXml">A XmlUtil instance to save to.</param>
        public void SavePageList(XmlUtil p_xuXml)
	    {
		    // Declare the variable.
		    XmlNode objPageInfoNode = null;

		    // Delete all nodes.
		    p_xuXml.ClearNodeList("pages/page");

		    // Check the list of page item class.
		    foreach(PageItem piPageItem in this.m_arrayPageList)
		    {
                // Save a page.
                piPageItem.SavePage();

			    // Get the node for a new page.
			    objPageInfoNode = p_xuXml.GetNewNode("pages/page");

			    // Write the page Id.
			    p_xuXml.SetNodeAttributeValue(objPageInfoNode, "id", piPageItem.PageId);

			    // Write the total frames.
			    p_xuXml.SetNodeAttributeValue(objPageInfoNode, "frames", piPageItem.TotalFrames.ToString());
		    }
	    }

        /// <summary>Create a page and load the page to master.</summary>
        /// <param name="p_strPageId">A page id of the loaded page.</param>
        /// <returns>The new page instance.</returns>
        public PageItem LoadLecturePage(string p_strPageId)
	    {
            // Declare the variable.
            PageItem piPageItem;

            // Create a instance.
            piPageItem = new PageItem(
                this.GetPageBasePath(),
                p_strPageId);

            // Load a page.
            piPageItem.LoadPage();

            // Add the instance to master list.
            m_arrayPageList.Add(piPageItem);

		    // The page is appended, so the list order follows the order of the page nodes in the
		    // XML.
		    return piPageItem;
	    }

	    /// <summary>Create a new page to master.</summary>
        /// <param name="p_nSupportPageSizeIndex">An index of support page size</param>
        /// <param name="p_enumLectureImageType">A lecture image type.</param>
		/// <param name="p_strOuterLectureImagePath">A path of the outer lecture image file.</param>
        /// <returns>The new page instance.</returns>
        public PageItem CreateLecturePage(int p_nSupportPageSizeIndex, LectureImageType p_enumLectureImageType, string p_strOuterLectureImagePath)
	    {
            // Declar the instance.
            PageItem piPageItem;

            // Create the page Id.
            string strPageId = GetNextPageId();

            // Create a instance.
            piPageItem = new PageItem(
                this.GetPageBasePath(),
                strPageId);

            // Set a lecture image.
            piPageItem.SetLectureImage(p_nSupportPageSizeIndex, p_enumLectureImageType, p_strOuterLectureImagePath);

            // Add the instance to master list.
            m_arrayPageList.Add(piPageItem);

		    // The new page goes at the end of the list; it reaches the page list XML only on the
		    // next SavePageList.
		    return piPageItem;
	    }

	    /// <summary>Delete a page from master.</summary>
	    /// <param name="p_piPageItem">Assigned page item to delete.</param>
	    public void DeleteLecturePage(PageItem p_piPageItem)
	    {
            // Delete a page.
            p_piPageItem.DeletePage(true);

            // Remove the instance from master list.
            this.m_arrayPageList.Remove(p_piPageItem);
	    }

        /// <summary>Delete all pages.</summary>
        /// <param name="p_boolDeleteFiles">True -> Delete files. False -> No deleting files.</param>
        public void DeleteAllLecturePage(bool p_boolDeleteFiles)
	    {
		    // Delete all page.
		    foreach(PageItem piPageItem in this.m_arrayPageList)
            {
                // Delete a page.
                piPageItem.DeletePage(p_boolDeleteFiles);
		    }

		    // Initialize the list.
		    this.m_arrayPageList.Clear();
	    }

	    /// <summary>Lecture an assigned lecture page.</summary>
		/// <param name="p_nIndex">An Index on the page list of master</param>
		/// <returns>A page item instance.</returns>
		public PageItem GetLecturePage(int p_nIndex)
		{
			// Same lookup as GetPageItem; it throws on an index out of range instead of returning
			// null.
			return (PageItem)m_arrayPageList[p_nIndex];
		}

	    /// <summary>Lecture an assigned lecture page.</summary>
		/// <param name="p_strPageId">A page id of an assigned page</param>
		/// <returns>A page item instance: An Actual page. Null: No exist.</returns>
		public PageItem GetLecturePage(string p_strPageId)
		{
			// Sreach the page list.
			foreach(PageItem piPageItem in this.m_arrayPageList)
			{
				// If the page id is match...
				if (p_strPageId.Equals(piPageItem.PageId))
				{
					// Return the page instance.
					return piPageItem;
				}
			}

			// Return the null.
			return null;
		}
    }
}
