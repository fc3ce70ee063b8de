/*
 * Reflection and file-path helpers. GetTagValue fills a tag template from a node's properties,
 * reading each one with GetPropertyValue, which, like FindPropertyType, walks up the class chain.
 * SanitizeFileName and ResolveFilePath share a cached set of invalid file-name characters. That
 * set is built on first use and leaves out the colon and both slashes, so whole paths and file:
 * URIs pass through.
 */
using System;
using System.Collections;
using System.Reflection;
using LorraTix;
using System.IO;

namespace FenbeRex
{
    internal class FileAndPropertyHelper
    {
        /// <summary>
        /// Filled on the first GetInvalidFileChars call; later calls return the same array.
        /// </summary>
        internal static char[] InvalidFileChars;
        // statics
        internal static char[] GetInvalidFileChars()
        {
            // The array keeps the full length of the library list, so the slots of the three
            // skipped characters hold the default '\0'.
            if (null == InvalidFileChars)
            {
                int Length = Path.GetInvalidFileNameChars().Length;
                int i = 0;
                InvalidFileChars = new char[Length];

                for (i = 0; i < Length; i++)
                {
                    if ((Path.GetInvalidFileNameChars()[i] != ':') && 
                        (Path.GetInvalidFileNameChars()[i] != '\\') && 
                        (Path.GetInvalidFileNameChars()[i]!='/'))
                    {
                        InvalidFileChars[i] = Path.GetInvalidFileNameChars()[i];
                    }
                }
            }

            return InvalidFileChars;
        }

        /// <summary>
        /// Each level is searched with DeclaredOnly, so the loop moves to BaseType by hand until it
        /// finds a public instance property with this name; the result is null if none is found
        /// below Object.
        /// </summary>
        internal static Type FindPropertyType(Type StartType, string PropertyName)
        {
            Type Result = null;
            Type CurrentType = StartType;
            // at this time, the fastest way to get the property is to use
            // old-fashioned reflection techniques.
            PropertyInfo Property = CurrentType.GetProperty(PropertyName, BindingFlags.GetProperty | BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
            // StartType must be non-null, and the walk stops at Object, so properties declared only on
            // Object are never found.
            while(null == Property)
            {
                CurrentType = CurrentType.BaseType;
                if (typeof(Object) == CurrentType)
                {
                    break; // don't go past CObject, who's base type is object.
                }
                Property = CurrentType.GetProperty(PropertyName, BindingFlags.GetProperty | BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
            }
            if (null != Property)
            {
                Result = Property.PropertyType;
            }
            return Result;
        }

        internal static object GetPropertyValue(Object Source, string PropertyName)
        {
            // An empty name gives an empty string, not null; Source must be non-null, or GetType
            // throws.
            if( PropertyName.Length == 0 )
            {
                return string.Empty;
            }
            object Result = null;

            Type CurrentType = Source.GetType();

            // at this time, the fastest way to get the property is to use
            // old-fashioned reflection techniques.
            PropertyInfo Property = CurrentType.GetProperty(PropertyName, BindingFlags.GetProperty | BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
            // Unlike FindPropertyType, this loop passes over a write-only property, so a readable
            // one of the same name on a base type can still be found.
            while (null == Property || !Property.CanRead)
            {
                CurrentType = CurrentType.BaseType;
                if (typeof(Object) == CurrentType)
                {
                    break; // don't go past CObject, who's base type is object.
                }
                Property = CurrentType.GetProperty(PropertyName, BindingFlags.GetProperty | BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
            }
            if (null != Property && Property.CanRead)
            {
                // An exception thrown by the getter is swallowed, so a failing property reads as
                // null.
                try
                {
                    Result = Property.GetValue(Source, null);
                }
                catch (System.Exception)
                {
                    // ok, return null object
                }
            }

            return Result;
        }

        /// <summary>
        /// Return default object based on its type (string or non-string).
        /// </summary>
        private static Object GetDefaultValue(Type ValueType)
        {
            if (ValueType == typeof(string))
            {
                return string.Empty;
            }
            return null;
        }

        /// <summary>
        /// An empty tag, a missing node, or any named property that the node reports as disabled
        /// gives the type's default value.
        /// </summary>
        internal static object GetTagValue(IProjectNode Node, string Tag, Type ValueType)
        {
            if (Tag.Length == 0 || Node == null)
            {
                return GetDefaultValue(ValueType);
            }
            ArrayList TagNames = EquationSetBase.ExtractPropertyNames(Tag);
            if (null != TagNames)
            {
                foreach (string TagName in TagNames)
                {
                    if (Node.IsDisabled(TagName))
                    {
                        return GetDefaultValue(ValueType);
                    }
                }
                ArrayList Values = new ArrayList();
                string Format = Tag;
                for (int i = 0; i < TagNames.Count; ++i)
                {
                    string TagName = (string)TagNames[i];
                    // Each property name is replaced by its index in three brace forms: plain,
                    // with a format, and with an alignment. For the tag "{Name} at {Volts:F1} kV"
                    // with names Name and Volts, Format becomes "{0} at {1:F1} kV" and Values
                    // holds the two property values.
                    Format = Format.Replace(string.Format("{{{0}}}", TagName), string.Format("{{{0}}}", i));
                    Format = Format.Replace(string.Format("{{{0}:", TagName), string.Format("{{{0}:", i));
                    Format = Format.Replace(string.Format("{{{0},", TagName), string.Format("{{{0},", i));
                    Values.Add(GetPropertyValue(Node, TagName));
                }
                // A tag that is just one bare placeholder returns the raw value, not a string. An
                // int or float value of -1 counts as unset.
                if (1 == Values.Count && Format.CompareTo("{0}") == 0)
                {
                    if ((Values[0] is int) && (-1 == (int)Values[0]))
                    {
                        return GetDefaultValue(ValueType);
                    }
                    else if ((Values[0] is float) && (-1.0f == (float)Values[0]))
                    {
                        return GetDefaultValue(ValueType);
                    }
                    return Values[0];
                }
                string Result = string.Format(Format, Values.ToArray(typeof(Object)) as object[]);
                return Result;
            }
            // With no names extracted, the tag is returned as literal text.
            return Tag;
        }

        /// <summary>
        /// Each cached invalid character becomes '_'. On Windows, where '?' is in the library list,
        /// "a?b.txt" gives "a_b.txt", while separators and colons stay.
        /// </summary>
        internal static string SanitizeFileName(string FileName)
        {
            string Result = FileName;
            foreach (char i in GetInvalidFileChars())
            {
                Result = Result.Replace(i, '_');
            }
            return Result;
        }

        internal static string ResolveFilePath(string FilePath, string BaseFolder)
        {
            string Result = FilePath;
            if (0 < Result.Length)
            {
                // Any invalid character blanks the whole result, so an empty return means the path
                // was rejected.
                if (-1 < Result.IndexOfAny(GetInvalidFileChars()))
                {
                    Result = "";
                }
                else
                {
                    // The colon is not in the cached set, so a file: URI gets this far; it becomes
                    // a local path with its escaped characters decoded.
                    if (Result.StartsWith("file:"))
                    {
                        Uri Id = new Uri(Result);
                        Result = Uri.UnescapeDataString(Id.LocalPath);
                    }
                    // A relative path is resolved against the base folder BaseFolder, and GetFullPath
                    // collapses ".." segments.
                    if (false == Path.IsPathRooted(Result) && 0 < BaseFolder.Length)
                    {
                        string ComboPath = Path.Combine(BaseFolder, Result);
                        Result = Path.GetFullPath(ComboPath);
                    }
                }
            }
            return Result;
        }

    }
}
