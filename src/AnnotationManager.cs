/*
 * Holds annotation objects in an untyped ArrayList that is created with the manager and emptied by
 * Clear, which the finalizer also calls; the load and save methods take an XmlUtil page document
 * and have empty bodies.
 */
using System.Collections;

namespace ixtalio
{
    public class AnnotationManager
    {
        public ArrayList m_arrayAnnotationList = null;

        public AnnotationManager()
        {
            m_arrayAnnotationList = new ArrayList();
        }

        ~AnnotationManager()
        {
            this.Clear();
            m_arrayAnnotationList = null;
        }

        public void Clear()
        {
            if (m_arrayAnnotationList != null)
            {             
                m_arrayAnnotationList.Clear();                
            }
        }
         

        public void LoadAnnotationList(XmlUtil p_xuPageInfoXML)
        {
            
        }

        public void SaveAnnotationList(XmlUtil p_xuPageInfoXml)
        {

        }
    }
}
