/*
 * Keeps an ordered list of element templates, matched by templateName without regard to case, and
 * reads and writes it as one XML file with XmlSerializer. LoadFromFile deserializes the file,
 * records its directory as the base path and makes every template's XAML path absolute. SaveToFile
 * makes those paths relative to that base before writing. The base path is a private field, so it
 * is not stored in the file and must come from LoadFromFile or SetTemplateFilePath before any
 * conversion happens.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Collections;

namespace PelleDex
{
    [Serializable()]
    [XmlRootAttribute("ElementTemplateSet")]
    public class ElementTemplateSet : IDisposable
    {
        /// <summary>
        /// Holds a directory, not a file name; when it is null or empty, both path-conversion
        /// methods do nothing.
        /// </summary>
        private string templateFilePath;

        /// <summary>
        /// The list exists from construction, so Items and the lookups work before any load.
        /// </summary>
        public ElementTemplateSet()
        {
            templateList = new ArrayList();
        }

        // DISPOSIBLE

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                IDisposable disposable = templateList as IDisposable;
                if (null != disposable)
                {
                    disposable.Dispose();
                }
            }
        }

        public void Dispose()
        {
            Dispose(true);
            // Inhibit garbage collection destructor - there's nothing to do running it
            GC.SuppressFinalize(this);
        }

        // ------------------------------------------------------------------------------------
        //
        // Start support for [XmlElementAttribute("ElementTemplate")]
        //
        private ArrayList templateList;

        /// <summary>
        /// This is the serializer's view of the list. The getter returns a new array each time; the
        /// setter ignores null and otherwise clears and refills the list in the given order.
        /// </summary>
        [XmlElement("ElementTemplate")]
        public ElementTemplate[] Items
        {
            get
            {
                ElementTemplate[] t = new ElementTemplate[templateList.Count];
                templateList.CopyTo(t);
                return t;
            }
            set
            {
                if (value != null)
                {
                    templateList.Clear();
                    for (int i = 0; i < value.Length; i++)
                        templateList.Add(value[i]);
                }
            }
        }
        //
        // End support for [XmlElementAttribute("ElementTemplate")]
        // ------------------------------------------------------------------------------------

        // ------------------------------------------------------------------------------------
        // Public Functions (not serializable)
        // ------------------------------------------------------------------------------------

        // get Templates list
        public string[] GetItemNames()
        {
            string[] n = new string[templateList.Count];
            for (int ii = 0; ii < templateList.Count; ii++)
            {
                ElementTemplate item = (ElementTemplate)templateList[ii];
                n[ii] = item.templateName;
            }
            return n;
        }

        /// <summary>
        /// A gid of 0 acts as a wildcard and returns every name. Any other value returns only the
        /// templates whose elementTypeGid equals it, in list order.
        /// </summary>
        public string[] GetItemNamesForGid(uint gid)
        {
            ArrayList list = new ArrayList();
            for (int ii = 0; ii < templateList.Count; ii++)
            {
                ElementTemplate item = (ElementTemplate)templateList[ii];
                if (gid == 0 || gid == item.elementTypeGid)
                {
                    list.Add(item.templateName);
                }
            }
            string[] n = new string[list.Count];
            list.CopyTo(n);
            return n;
        }

        /// <summary>
        /// Returns the first template whose name matches under an invariant-culture, case-ignoring
        /// comparison, or null if none matches; name must not be null.
        /// </summary>
        public ElementTemplate FindByName(string name)
        {
            foreach (ElementTemplate t in templateList)
                if (name.Equals(t.templateName, StringComparison.InvariantCultureIgnoreCase))
                {
                    return t;
                }
            return null;
        }

        /// <summary>
        /// Matches on templateName, ignoring case. A match is overwritten through CopyValuesFrom,
        /// which also copies the tag list, and the stored instance is returned in place of the
        /// argument, so an existing name never gains a second entry. Without a match, the argument
        /// itself is appended.
        /// </summary>
        public ElementTemplate AddOrUpdateTemplate(ElementTemplate newTemplate)
        {
            bool found = false;
            for( int i = 0; i < templateList.Count; i++ )
            {
                ElementTemplate theTemplate = (ElementTemplate)templateList[i];
                if (newTemplate.templateName.Equals(
                    theTemplate.templateName, StringComparison.InvariantCultureIgnoreCase))
                {
                    theTemplate.CopyValuesFrom(newTemplate);
                    newTemplate = theTemplate;
                    found = true;
                    break;
                }
            }
            if(!found)
            {
                templateList.Add(newTemplate);
            }
            return newTemplate;
        }

        /// <summary>
        /// ArrayList.Remove drops the first entry equal to t and does nothing if there is none; the
        /// result is true either way.
        /// </summary>
        public bool Remove(ElementTemplate t)
        {
            templateList.Remove(t);
            return true;
        }

        /// <summary>
        /// Blank input falls back to "NewTemplate". The names of all templates (gid 0) and maxLen
        /// go to StringUtils.UniqueName.
        /// </summary>
        public string UniqueName(string baseName, int maxLen)
        {
            if (string.IsNullOrEmpty(baseName))
            {
                baseName = "NewTemplate";
            }
            string[] names = GetItemNamesForGid(0);
            return StringUtils.UniqueName(baseName, names, maxLen);
        }

        public void SetTemplateFilePath(string pathName)
        {
            templateFilePath = pathName;
        }

        public string GetTemplateFilePath()
        {
            return templateFilePath;
        }

        /// <summary>
        /// Resolves fileName against the stored base directory.
        /// </summary>
        public string FillOutPath(string fileName)
        {
            return StringUtils.GetAbsolutePath(fileName, templateFilePath);
        }

        public void ConvertXamlPathsToFull()
        {
            if (!string.IsNullOrEmpty(templateFilePath))
            {
                if (null != templateList)
                {
                    for (int i = 0; i < templateList.Count; i++)
                    {
                        ((ElementTemplate)templateList[i]).ConvertXamlPathToFull(templateFilePath);
                    }
                }
            }
        }

        public void ConvertXamlPathsToRelative()
        {
            if (!string.IsNullOrEmpty(templateFilePath))
            {
                if (null != templateList)
                {
                    for (int i = 0; i < templateList.Count; i++)
                    {
                        ((ElementTemplate)templateList[i]).ConvertXamlPathToRelative(templateFilePath);
                    }
                }
            }
        }

        /// <summary>
        /// Returns null when the file is missing or when opening or deserializing throws, so
        /// callers get no error detail. On success, the base directory becomes
        /// Path.GetDirectoryName(fileName) and the XAML paths are made absolute against it. The
        /// finally block disposes the reader even when Deserialize throws.
        /// </summary>
        public static ElementTemplateSet LoadFromFile(string fileName)
        {
            ElementTemplateSet tms = null;
            TextReader reader = null;
            try
            {
                if (File.Exists(fileName))
                {
                    XmlSerializer deserializer = new XmlSerializer(typeof(ElementTemplateSet));
                    reader = new StreamReader(fileName);
                    tms = (ElementTemplateSet)deserializer.Deserialize(reader);
                    reader.Close();
                    if(null != deserializer)
                    {
                        IDisposable d = deserializer as IDisposable;
                        if (null != d)
                        {
                            d.Dispose();
                        }
                    }
                    if (null != tms)
                    {
                        string filePath = Path.GetDirectoryName(fileName);
                        tms.templateFilePath = filePath;
                        tms.ConvertXamlPathsToFull();
                    }
                }
            }
            catch (System.Exception)
            {
                tms = null;
            }
            finally
            {
                if (null != reader)
                {
                    reader.Dispose();
                }
            }
            return tms;
        }

        /// <summary>
        /// Returns an empty string on success or the exception message on failure. XAML paths are
        /// made relative before writing and stay relative in memory afterwards;
        /// ConvertXamlPathsToFull turns them back. With no base directory set, paths are written
        /// unchanged.
        /// </summary>
        public string SaveToFile(string fileName)
        {
            XmlSerializer serializer = null;
            TextWriter writer = null;
            Exception fileException = null;
            string message = string.Empty;
            try
            {
                ConvertXamlPathsToRelative();
                serializer = new XmlSerializer(typeof(ElementTemplateSet));
                // StreamWriter creates fileName or overwrites an existing file.
                writer = new StreamWriter(fileName);
                serializer.Serialize(writer, this);
                writer.Close();
                if (null != serializer)
                {
                    IDisposable d = serializer as IDisposable;
                    if (null != d)
                    {
                        d.Dispose();
                    }
                }
            }
            catch (Exception exc)
            {
                fileException = exc;
                message = fileException.Message;
            }
            finally
            {
                if (null != writer)
                {
                    writer.Dispose();
                }
            }
            return message;
        }
    }
}
