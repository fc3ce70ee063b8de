/*
 * Exposes a template library by file name to callers, passing every lookup to a
 * CTemplateLibrary_data_CLR that holds the name and the cached template set. Lookups load the set
 * lazily; renaming the library drops the cache so the next lookup reads the new file.
 */
using System.Windows;
using System.Windows.Forms;

using System.Xml.Serialization;

namespace PelleDex
{
public class CTemplateLibrary_CLR
{
    CTemplateLibrary_data_CLR m_data_CLR;

    public CTemplateLibrary_CLR(string libraryFileName)
    {
        CTemplateLibrary_data_CLR mydata = new CTemplateLibrary_data_CLR();
        m_data_CLR = mydata;
        mydata.m_libraryFilename = libraryFileName;
        mydata.m_templates = null;
    }

/// <summary>
/// Clears the cached set along with the name, so templates from the old file are never returned
/// after a rename.
/// </summary>
public void SetTemplateLibraryName(string libraryFileName)
{
    CTemplateLibrary_data_CLR mydata = m_data_CLR;
    mydata.m_libraryFilename = libraryFileName;
    mydata.m_templates = null;
}


public ElementTemplate GetTemplateGivenName(string templateName)
{
    return m_data_CLR.GetTemplateGivenName(templateName);
}

public ElementTemplateSet GetTemplateSet()
{
    return m_data_CLR.GetTemplates(false);
}

/// <summary>
/// A null template yields an empty string; otherwise the template's xamlFile is passed through the
/// library's FillOutPath, which loads the set first if needed.
/// </summary>
public string GetXamlPathForTemplate(ElementTemplate t)
{
        string ret = string.Empty;
        if (null != t)
        {
            ret = t.xamlFile;
            ElementTemplateSet templates = m_data_CLR.GetTemplates(false);
            ret = templates.FillOutPath(ret);
        }
        return ret;
}

};


}
