using System;
using System.Collections;
using System.Drawing;
using System.Xml;

namespace ixtalio
{
    /// <summary>
    /// ResourceManager class.
    /// </summary>
    public class ResourceManager
    {
        //////////////////////////////////////////////////
        // Member variable

        /// <summary>Resource list.</summary>
        private ArrayList m_arrayResourceList = null;

        /// <summary>Last used order no.</summary>
        private byte m_byteLastUsedOrderNo;

        //////////////////////////////////////////////////
        // Constructors and destructor
	    
        /// <summary>Constructor</summary>
        public ResourceManager()
	    {
            // Create a list for resource item class.
            this.m_arrayResourceList = new ArrayList();
	    }
	    
	    /// <summary>Destructor</summary>
	    ~ResourceManager()
	    {
		    // A memory for ArrayList class is decomposed.
		    Clear();

            // The list is disposed.
            this.m_arrayResourceList = null;
	    }

        //////////////////////////////////////////////////
        // Methods

        /// <summary>Clears the resource list.</summary>
	    public void Clear()
	    {
            // Check the list.
            if (this.m_arrayResourceList != null)
            {
                // Delete all items.
                this.m_arrayResourceList.Clear();
            }
	    }

		/// <summary>Getter of LastUsedOrderNo.</summary>
		public byte LastUsedOrderNo
		{
			get
			{
				// Read from the page XML by LoadResourceList and written back by SaveResourceList;
				// nothing in this class ever changes it.
				return m_byteLastUsedOrderNo;
			}
		}

        /// <summary>Resource list load.</summary>
        /// <param name="p_xuPageInfoXML">A XmlUtil instance of the page info.</param>
        /// <param name="p_strResourcePath">A base path of resources.</param>
        public void LoadResourceList(XmlUtil p_xuPageInfoXML, string p_strResourcePath)
	    {
			// Get the last used order no.
			this.m_byteLastUsedOrderNo = byte.Parse(p_xuPageInfoXML["resources", "lastused"]);

            // Initialize the list.
            Clear();

            // A wait variable.
            byte byteResourceNo = 0;
            // byte.Parse in this loop throws on a "no" or "orderno" value outside 0 to 255, and
            // loading stops partway with the list only partly filled.
            ResourceItem riResourceItem = null;

            // Set up a list of node.
            XmlNodeList scoResourceNodeList = p_xuPageInfoXML.GetNodeList("resources/resource");

            // Check nodes.
            foreach (XmlNode scoResourceNode in scoResourceNodeList)
            {
                // Get the No. of the resource.
                byteResourceNo = byte.Parse(p_xuPageInfoXML.GetAttributeValue(scoResourceNode, "no"));

                // Add the resource.
                riResourceItem = new ResourceItem(byteResourceNo, p_strResourcePath);

                // Get the name of the resource.
                riResourceItem.ResourceName = p_xuPageInfoXML.GetAttributeValue(scoResourceNode, "name");

                // Get the type of the resource.
                riResourceItem.ResourceType = (ResourceType)(StringUtil.GetEnumValueFromString(
                    "ResourceType",
                    p_xuPageInfoXML.GetAttributeValue(scoResourceNode, "type")));

                // Get the deployed state of the resource.
                riResourceItem.Deployed = bool.Parse(p_xuPageInfoXML.GetAttributeValue(scoResourceNode, "deployed"));

                // Get the used state of the resource.
                riResourceItem.Used = bool.Parse(p_xuPageInfoXML.GetAttributeValue(scoResourceNode, "used"));

                // Get the display order of the resource.
                riResourceItem.OrderNo = byte.Parse(p_xuPageInfoXML.GetAttributeValue(scoResourceNode, "orderno"));

                // Get the bounds of the resource.
                riResourceItem.Bounds = new RectangleF(
                    float.Parse(p_xuPageInfoXML.GetAttributeValue(scoResourceNode, "x")),
                    float.Parse(p_xuPageInfoXML.GetAttributeValue(scoResourceNode, "y")),
                    float.Parse(p_xuPageInfoXML.GetAttributeValue(scoResourceNode, "width")),
                    float.Parse(p_xuPageInfoXML.GetAttributeValue(scoResourceNode, "height")));

                // Add the resource into a list.
                this.m_arrayResourceList.Add(riResourceItem);
            }
	    }

        /// <summary>Resource list save.</summary>
        /// <param name="p_xuPageInfoXML">A XmlUtil instance of the page info.</param>
        public void SaveResourceList(XmlUtil p_xuPageInfoXML)
	    {
			// Write the last used order no.
			p_xuPageInfoXML["resources", "lastused"] = this.LastUsedOrderNo.ToString();

			// Delete all nodes.
            p_xuPageInfoXML.ClearNodeList("resources/resource");

		    // Declare the variable.
		    XmlNode objResourceNode = null;

		    // Check the list of resource item class.
		    foreach(ResourceItem riResourceItem in this.m_arrayResourceList)
		    {
			    // Get the node for a new resource.
			    objResourceNode = p_xuPageInfoXML.GetNewNode("resources/resource");

			    // Write the No. of the resource.
			    p_xuPageInfoXML.SetNodeAttributeValue(objResourceNode, "no", riResourceItem.ResourceNo.ToString());

			    // Write the name of the resource.
			    p_xuPageInfoXML.SetNodeAttributeValue(objResourceNode, "name", riResourceItem.ResourceName);

			    // Write the type of the resource.
			    p_xuPageInfoXML.SetNodeAttributeValue(objResourceNode, "type", StringUtil.GetEnumStringFromValue(riResourceItem.ResourceType));

			    // Write the deployed state of the resource.
			    p_xuPageInfoXML.SetNodeAttributeValue(objResourceNode, "deployed", riResourceItem.Deployed.ToString().ToLower());

			    // Write the used state of the resource.
			    p_xuPageInfoXML.SetNodeAttributeValue(objResourceNode, "used", riResourceItem.Used.ToString().ToLower());

			    // Write the display order of the resource.
			    p_xuPageInfoXML.SetNodeAttributeValue(objResourceNode, "orderno", riResourceItem.OrderNo.ToString().ToLower());

			    // Write the bounds of the resource.
			    p_xuPageInfoXML.SetNodeAttributeValue(objResourceNode, "x", riResourceItem.Bounds.X.ToString());
			    // These values use the current culture's format, and float.Parse in
			    // LoadResourceList reads them back the same way, so both must run under the same
			    // culture.
			    p_xuPageInfoXML.SetNodeAttributeValue(objResourceNode, "y", riResourceItem.Bounds.Y.ToString());
			    p_xuPageInfoXML.SetNodeAttributeValue(objResourceNode, "width", riResourceItem.Bounds.Width.ToString());
			    p_xuPageInfoXML.SetNodeAttributeValue(objResourceNode, "height", riResourceItem.Bounds.Height.ToString());
		    }
	    }

        /// <summary>Resource item create.</summary>
		/// <param name="p_strResourcePath">A base path of resources.</param>
        /// <returns>Created item instance.</returns>
        public ResourceItem CreateResource(string p_strResourcePath)
        {
            // Create a new resource item.
            ResourceItem riResource = new ResourceItem(GetNextResourceNo(), p_strResourcePath);

            // Add a new resource to list.
            m_arrayResourceList.Add(riResource);

            // Return a new resource item.
            return riResource;
        }

        /// <summary>Resource item delete.</summary>
        /// <param name="p_riResourceItem">Resource item to delete.</param>
        public void DeleteResource(ResourceItem p_riResourceItem)
        {
            // Remove the resource from list.
            this.m_arrayResourceList.Remove(p_riResourceItem);
        }

        /// <summary>The resource item count in the manager.</summary>
        public int GetResourceCount()
        {
            // Counts every resource held, used or not.
            return m_arrayResourceList.Count;
        }

        /// <summary>Get an instance of resource item in the manager.</summary>
        /// <param name="p_nIndex">A start position to get the instance.</param>
        /// <returns>An instance of resource item.</returns>
        public ResourceItem GetResourceItem(int p_nIndex)
        {
            // Get the instance of resource item.
            return (ResourceItem)m_arrayResourceList[p_nIndex];
        }

        /// <summary>Get an instance of resource item image.</summary>
        /// <param name="p_byteResourceNo">A resource no.</param>
        /// <returns>An instance of resource item.</returns>
        public ResourceItem FindResourceItem(byte p_byteResourceNo)
        {
            // Search the resource.
            foreach (ResourceItem riResourceItem in this.m_arrayResourceList)
            {
                // If the no. is matched...
                if (riResourceItem.ResourceNo == p_byteResourceNo)
                {
                    // Return the resource item instance.
                    return riResourceItem;
                }
            }

            // Return the null.
            return null;
        }
    
		/// <summary>Gets a resource item that can be use.</summary>
		public ResourceItem GetNextUseResourceItem()
		{
			// Search the resource.
			foreach(ResourceItem riResourceItem in this.m_arrayResourceList)
			{
				// If the resource is not used...
				if (riResourceItem.Used == false)
				{
					// Return the resource item instance.
					return riResourceItem;
				}
			}

			// Return the null.
			return null;
		}

		/// <summary>Mark the un-use resources that corresponding to the resource no list contains.</summary>
		/// <param name="p_arrayResourceNoList">The list of resource no.</param>
		public void MarkingUnUseResourceNoList(ArrayList p_arrayResourceNoList)
		{
			// A wait variable.
			ResourceItem riResourceItem = null;

			// Check the resource no list.
			foreach(byte byteResourceNo in p_arrayResourceNoList)
			{
				// Find a resource item.
				riResourceItem = FindResourceItem(byteResourceNo);

				// If the resource item is found...
				if (riResourceItem != null)
				{
					// Mark the resource to un-use.
					riResourceItem.Used = false;
				}
			}
		}

		/// <summary>Reorders the resource list by orderno.</summary>
		public void ReOrderResource()
		{
			// Reorder the resource list.
            this.m_arrayResourceList.Sort();
		}

		/// <summary>Determines the next resource no.</summary>
		/// <returns>The nex resource no.</returns>
		public byte GetNextResourceNo()
		{
			// A wait variable.
			ResourceItem riResourceItem = null;
			// The index is a byte, so the inner loop only terminates if the list holds fewer than
			// 256 items.
			byte byteLoopIndex = 0;
			// Numbering starts at 1, so 0 is never handed out as a resource number.
			byte nextno = 0;
			// Scans 1 to 254 for the lowest free number; for existing numbers {1, 2, 4} it returns
			// 3, so the gaps left by deleted resources are reused first.
			bool boolContained = false;

			// Check the next no.
			for(nextno=1; nextno < 255; nextno++)
			{
				// Reset for each candidate, so a match found for an earlier number does not carry
				// over.
				boolContained = false;

				// Check it all .
				for(byteLoopIndex=0; byteLoopIndex<m_arrayResourceList.Count; byteLoopIndex++)
				{
					// Get the resource item.
					riResourceItem = (ResourceItem)m_arrayResourceList[byteLoopIndex];

					// If the resource no is contained....
					if (nextno == riResourceItem.ResourceNo)
					{
						// Mark as contained.
						boolContained = true;

						// Exit the for loop
						break;
					}
				}

				// If there is not resource no....
				if (boolContained == false)
				{
					// Return this as the resource no.
					return nextno;
				}
			}

			// If there is not ressource no, return 255.
			return 255;
		}

        /// <summary>Delete the selection part by specified resource No.</summary>
        /// <param name="p_byteResourceNo">Resource No.</param>
        public void DeleteSelectionPart(byte p_byteResourceNo)
        {
            // Find a resource item.
            ResourceItem riResourceItem = FindResourceItem(p_byteResourceNo);

            // If it is found...
            if (riResourceItem != null)
            {
                // Mark the resource to un-use.
                riResourceItem.Used = false;
            }
        }
    }
}
