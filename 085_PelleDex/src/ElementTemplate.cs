/*
 * Holds one element template: its name, type fields, form title, size, XAML file path and
 * referenced assemblies, plus an ordered list of tag templates, all mapped to XML by
 * XmlSerializer. The tags live in a private ArrayList. The serializer reaches it only through the
 * Tags array property, while code reaches it through the lookups, AddOrUpdateTag and the nested
 * enumerator. Both constructors end in SetDefaultValues or CopyValuesFrom, which install a fresh
 * list, so it is not null after construction. The XAML path is relative in saved files and
 * absolute in memory, switched by the two Convert methods against a caller-supplied base
 * directory.
 */
using System;
using System.Xml.Serialization;
using System.Drawing;
using System.Collections;

namespace PelleDex
{
    [Serializable()]
    [XmlRootAttribute("ElementTemplate")]
    public class ElementTemplate : IDisposable
    {
        // ------------------------------------------------------------------------------------
        // XML-serializable variables. Changing the name of any of these breaks reading
        // previously saved template files.
        // ------------------------------------------------------------------------------------
        [XmlAttributeAttribute("templateName")]
        public string templateName;

        [XmlElement("description")]
        public String description;

        [XmlAttributeAttribute("elementType")]
        public string elementType;

        [XmlAttributeAttribute("elementTypeGid")]
        public uint elementTypeGid;

        [XmlElement("onlineFormTitle")]
        public string onlineFormTitle;

        /// <summary>
        /// XmlSerializer writes Size as an element with Width and Height children.
        /// </summary>
        [XmlElement("initialSize")]
        public Size initialSize;

        [XmlElement("xamlFile")]
        public string xamlFile;

        [XmlElement("referencedAssemblies")]
        public String referencedAssemblies;

        // ------------------------------------------------------------------------------------
        //
        // Start support for [XmlElementAttribute("TagTemplate")]
        //
        private ArrayList tagList;

        /// <summary>
        /// The getter returns a new array on each call, so editing the array does not change the
        /// template, though its entries are the stored objects. The setter ignores null and keeps
        /// the current list; otherwise it replaces the list with the given entries in order.
        /// </summary>
        [XmlElement("TagTemplate")]
        public TagTemplate[] Tags
        {
            get
            {
                TagTemplate[] t = new TagTemplate[tagList.Count];
                tagList.CopyTo(t);
                return t;
            }
            set
            {
                if (value != null)
                {
                    if (tagList != null)
                    {
                        IDisposable disposable = tagList as IDisposable;
                        if (null != disposable)
                        {
                            disposable.Dispose();
                        }
                    }
                    tagList = new ArrayList();
                    for (int i = 0; i < value.Length; i++)
                        tagList.Add(value[i]);
                }
            }
        }

        /// <summary>
        /// Walks the tags so that each tag whose ioType is "M+F" is produced twice: first the
        /// stored object, then a copy with ioType "For". Example with [A (M+F), B (In)]: MoveNext
        /// yields A, then a For copy of A, then B, then returns false.
        /// </summary>
        public class TagEnumerator : System.Collections.Generic.IEnumerator<TagTemplate>
        {
            int position = -1;
            /// <summary>
            /// True before the first MoveNext and while Current is the For copy of an M+F tag; in
            /// both states the next MoveNext advances position and clears it.
            /// </summary>
            bool onForward = true;
            ElementTemplate et;

            public TagEnumerator(ElementTemplate _et)
            {
                et = _et;
                Reset();
            }

            public virtual TagTemplate Current
            {
                get
                {
                    TagTemplate tt = null;
                    // Past the end, Current returns null rather than throwing.
                    if (position < et.tagList.Count)
                    {
                        if (onForward)
                        {
                            // A copy is made so that setting ioType to "For" leaves the stored M+F
                            // tag unchanged.
                            tt = new TagTemplate((TagTemplate)et.tagList[position]);
                            tt.ioType = "For";
                        }
                        else
                        {
                            tt = (TagTemplate)et.tagList[position];
                        }
                    }

                    return tt;
                }
            }

            object System.Collections.IEnumerator.Current
            {
                get
                {
                    return Current;
                }
            }

            public virtual bool MoveNext()
            {
                if (onForward)
                {
                    ++position;
                    onForward = false;
                }
                else
                {
                    if (position < et.tagList.Count)
                    {
                        // An M+F tag keeps the same index so the next Current yields its For copy;
                        // any other tag is passed by advancing.
                        if (((TagTemplate)et.tagList[position]).ioType == "M+F")
                        {
                            onForward = true;
                        }
                        else
                        {
                            ++position;
                        }
                    }
                }

                // The list is read live on each call, so tags added or removed during enumeration
                // change what is produced.
                return (position < et.tagList.Count);
            }

            public virtual void Reset()
            {
                position = -1;
                onForward = true;
            }

            // DISPOSIBLE

            protected virtual void Dispose(bool disposing)
            {
                // Class contains no unmanaged types
            }

            public void Dispose()
            {
                Dispose(true);
                // Inhibit garbage collection destructor - there's nothing to do running it
                GC.SuppressFinalize(this);
            }
        }

        //
        // End support for [XmlElementAttribute("TagTemplate")]
        // ------------------------------------------------------------------------------------

        // ------------------------------------------------------------------------------------
        // Public Functions (not serializable)
        // ------------------------------------------------------------------------------------

        public static string templateComponentName = "${template}";

        /// <summary>
        /// A null source gives the same defaults as the parameterless constructor.
        /// </summary>
        public ElementTemplate(ElementTemplate source)
        {
            tagList = null;
            if (null != source)
            {
                // Copy from source
                CopyValuesFrom(source);
                return;
            }
            // Set default values
            SetDefaultValues();
            return;
        }

        public ElementTemplate()
        {
            tagList = null;
            SetDefaultValues();
        }

        // DISPOSIBLE

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (null != tagList)
                {
                    IDisposable disposable = tagList as IDisposable;
                    if (null != disposable)
                    {
                        disposable.Dispose();
                    }
                }
            }
        }

        public void Dispose()
        {
            Dispose(true);
            // Inhibit garbage collection destructor - there's nothing to do running it
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Copies every serialized field and rebuilds the tag list from copies made with the
        /// TagTemplate copy constructor, so later edits to either template's tags do not reach the
        /// other. A null source leaves this object unchanged. Tag objects handed out earlier by
        /// lookups are no longer part of this template after the list is replaced.
        /// </summary>
        public void CopyValuesFrom(ElementTemplate source)
        {
            if (null != source)
            {
                // copy strings
                templateName = source.templateName;
                description = source.description;
                elementType = source.elementType;
                elementTypeGid = source.elementTypeGid;
                if (null != tagList)
                {
                    IDisposable disposable = tagList as IDisposable;
                    if (null != disposable)
                    {
                        disposable.Dispose();
                    }
                }
                tagList = new ArrayList();
                TagTemplate[] sourceTags = source.Tags;
                for (int i = 0; i < sourceTags.Length; i++)
                {
                    TagTemplate tt = sourceTags[i];
                    // (Since we will dispose tagList (above), we are creating a new disposable copy of the TagTemplate.)
                    tagList.Add(new TagTemplate(tt));
                }
                onlineFormTitle = source.onlineFormTitle;
                initialSize = source.initialSize;
                xamlFile = source.xamlFile;
                referencedAssemblies = source.referencedAssemblies;
            }
        }

        /// <summary>
        /// Strings become empty rather than null, the gid becomes 0, the size becomes 0x0, and the
        /// tag list becomes a new empty list.
        /// </summary>
        public void SetDefaultValues()
        {
            if (null != tagList)
            {
                IDisposable dispose = tagList as IDisposable;
                if (null != dispose)
                {
                    dispose.Dispose();
                }
            }
            tagList = new ArrayList();
            templateName = string.Empty;
            description = string.Empty;
            elementType = string.Empty;
            elementTypeGid = 0;
            onlineFormTitle = string.Empty;
            initialSize = new Size(0, 0);
            xamlFile = string.Empty;
            referencedAssemblies = string.Empty;
        }

        /// <summary>
        /// Returns the first tag whose varName matches under an invariant-culture, case-ignoring
        /// comparison, or null if none matches; name must not be null because Equals is called on
        /// it.
        /// </summary>
        public TagTemplate FindTagByName(string name)
        {
            foreach(TagTemplate t in tagList)
            if (name.Equals(t.varName, StringComparison.InvariantCultureIgnoreCase))
            {
                return t;
            }
            return null;
        }

        /// <summary>
        /// Uses the ordinal, case-sensitive string.Equals, so "Speed" does not find "speed".
        /// </summary>
        public TagTemplate FindTagByNameCaseSensitive(string name)
        {
            foreach (TagTemplate t in tagList)
                if (name.Equals(t.varName))
                {
                    return t;
                }
            return null;
        }

        /// <summary>
        /// Matches on varName, ignoring case. On a match, the stored tag takes newTag's values and
        /// is returned, so callers should keep the return value, and holders of the stored tag see
        /// the update. Example: with "Speed" stored, adding "SPEED" updates that entry and the
        /// count stays the same. Without a match, newTag itself is appended, not a copy.
        /// </summary>
        public TagTemplate AddOrUpdateTag(TagTemplate newTag)
        {
            bool found = false;
            for (int i = 0; i < tagList.Count; i++)
            {
                TagTemplate theTag = (TagTemplate)tagList[i];
                if (newTag.varName.Equals(theTag.varName, StringComparison.InvariantCultureIgnoreCase))
                {
                    theTag.CopyValuesFrom(newTag);
                    newTag = theTag;
                    found = true;
                    break;
                }
            }
            if (!found)
            {
                tagList.Add(newTag);
            }
            return newTag;
        }

        public void ClearTagList()
        {
            // Removes the entries in place and leaves the tag objects themselves untouched.
            tagList.Clear();
        }

        /// <summary>
        /// Trims the path and, if anything remains, resolves it against basePath. A null path stays
        /// null and a blank one becomes empty.
        /// </summary>
        public void ConvertXamlPathToFull(string basePath)
        {
            if (null != xamlFile)
            {
                xamlFile = xamlFile.Trim();
            }
            if (!string.IsNullOrEmpty(xamlFile))
            {
                xamlFile = StringUtils.GetAbsolutePath(xamlFile, basePath);
            }
        }

        /// <summary>
        /// Inverse of ConvertXamlPathToFull, used before saving so files hold paths relative to
        /// basePath; the same null and blank rules apply.
        /// </summary>
        public void ConvertXamlPathToRelative(string basePath)
        {
            if (null != xamlFile)
            {
                xamlFile = xamlFile.Trim();
            }
            if (!string.IsNullOrEmpty(xamlFile))
            {
                xamlFile = StringUtils.GetRelativePath(xamlFile, basePath);
            }
        }
    }
}
