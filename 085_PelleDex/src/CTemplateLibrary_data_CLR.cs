/*
 * Holds a template library's file name, its lazily loaded ElementTemplateSet and two native
 * interface pointers. GetTemplates is the loading entry point and calls ReadTemplates only while
 * nothing is cached. Name lookups and the wrapper class go through GetTemplates. WriteTemplates
 * saves the cached set back to the same file. GetEditorDialog hands the pointers and whatever set
 * is cached to a new editor dialog.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace PelleDex
{
    public unsafe class CTemplateLibrary_data_CLR
    {
        public string m_libraryFilename;
        public ElementTemplateSet m_templates;
        public IOTIHelpInterface* m_helpInterface;
        public ICompositeTagEditCallback* m_compositeTagEditCallback;


        
        public CTemplateLibrary_data_CLR() 
        { 
            m_libraryFilename = string.Empty; 
            m_templates = null; 
            m_helpInterface = null;
            m_compositeTagEditCallback = null;
        }

        /// <summary>
        /// Three outcomes: an existing file is loaded, a missing file gives an empty new set when
        /// creation is allowed, and anything else clears the cache. The return value is true
        /// exactly when a set is now cached.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool ReadTemplates([MarshalAs(UnmanagedType.U1)] bool createnewIfFileDoesntExist)
        {
            if (!string.IsNullOrEmpty(m_libraryFilename) && File.Exists(m_libraryFilename))
            {
                m_templates = ElementTemplateSet.LoadFromFile(m_libraryFilename);
            }
            else if (createnewIfFileDoesntExist)
            {
                m_templates = new ElementTemplateSet();
            }
            else
            {
                m_templates = null;
            }
            return m_templates == null ? false : true;
        }

        /// <summary>
        /// Success means SaveToFile returned an empty string. With no file name or no cached set,
        /// nothing is written and false comes back.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool WriteTemplates()
        {
            bool ret = false;
            if (!string.IsNullOrEmpty(m_libraryFilename))
            {
                ElementTemplateSet ts = m_templates;
                if (null != ts)
                {
                    ret = string.IsNullOrEmpty(ts.SaveToFile(m_libraryFilename));
                }
            }
            return ret;
        }

        /// <summary>
        /// Dropping the cached set makes the next GetTemplates read the new file.
        /// </summary>
        public void SetTemplateLibraryName(string newName)
        {
            this.m_libraryFilename = newName;
            this.m_templates = null;
        }

        public string GetTemplateLibraryName() { return m_libraryFilename; }

        public ElementTemplateSet Templates() { return m_templates; }

        public IOTIHelpInterface* HelpSource() { return m_helpInterface; }

        public void HelpSource(IOTIHelpInterface* hi) { m_helpInterface = hi; }

        public ICompositeTagEditCallback* CompositeTagEditCallback() { return m_compositeTagEditCallback; }

        public void CompositeTagEditCallback(ICompositeTagEditCallback* cb) { m_compositeTagEditCallback = cb; }

        



        #region Utility methods

        /// <summary>
        /// Uses m_templates directly rather than GetTemplates, so the dialog receives null if the
        /// library has not been loaded yet.
        /// </summary>
        public RTDisplayTemplateEditor GetEditorDialog([MarshalAs(UnmanagedType.U1)] bool canEdit, UInt32 gid)
        {
                        RTDisplayTemplateEditor dlg = new RTDisplayTemplateEditor();
            dlg.HelpInterface(this.m_helpInterface);
            dlg.CompositeTagEditCallback(this.m_compositeTagEditCallback);
            dlg.CanEdit(canEdit);
            dlg.FilterNamesByGid(gid);
            dlg.SetData(m_templates);
            return dlg;
        }


        /// <summary>
        /// Reads only when nothing is cached and a file name is set. If the file is missing and
        /// createIfNecessary is false, the cache stays null and each later call tries the read
        /// again.
        /// </summary>
        public ElementTemplateSet GetTemplates([MarshalAs(UnmanagedType.U1)] bool createIfNecessary)
        {
            if ((null == m_templates) && (!string.IsNullOrEmpty(m_libraryFilename)))
            {
                ReadTemplates(createIfNecessary);
            }
            return m_templates;
        }

        /// <summary>
        /// Loads without creating, so a missing library file gives null; otherwise the result is
        /// whatever FindByName returns.
        /// </summary>
        public ElementTemplate GetTemplateGivenName(string templateName)
        {
            ElementTemplate ret = null;

            ElementTemplateSet ts = GetTemplates(false);
            if(null != ts)
            {
                ret = ts.FindByName(templateName);
            }
            return ret;
        }

        #endregion
    }
}
