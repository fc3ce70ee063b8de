/*
 * Turns a list of text templates with {PropertyName} placeholders, optionally carrying format
 * specs such as {Ia:F2}, into display lines filled from the public properties of a source object.
 * Rebuild is the entry point. It parses each template into an EquationEntry and records in
 * propertyIndex which lines use each name. It then rewrites the names into numbered
 * composite-format slots, reads their values by reflection, and formats only the lines whose tags
 * are not switched off. After that, SetPropertyValue and the tag setters change stored values or
 * visibility and re-render DisplayStrings without parsing again. ExpressionArgument and
 * FunctionCall only hold a typed signature.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using RECT = System.Drawing.Rectangle;
using System.Reflection;
using Syncfusion.Grouping;


namespace FenbeRex
{
    public class ExpressionArgument
    {
        public System.Type ArgumentType;
        public string ArgumentName;
        public ExpressionArgument(System.Type argType,
            string argName)
        {
            this.ArgumentType = argType;
            this.ArgumentName = argName;

        }
    }
    public class FunctionCall
    {
        public ExpressionArgument[] Arguments;
        public System.Type ResultType;
        public string Expression;
        public string FunctionName;
        public FunctionCall(System.Type returnType,
            string expression,
            string name,
            ExpressionArgument[] args)
        {
            this.ResultType = returnType;
            this.Expression = expression;
            this.FunctionName = name;
            this.Arguments = args;
        }
    }
 
    /// <summary>
    /// Rebuild must run before the value and tag methods have anything to act on; until then
    /// segments and displayLines are null.
    /// </summary>
    public class EquationSetBase
    {
        /// <summary>
        /// Object whose public readable properties supply the placeholder values; ApplyProperties
        /// does nothing while it is null.
        /// </summary>
        protected IProjectNode source;
        private static Regex regex = null;
        private static readonly char[] delimiters = { '{', '}' };
        /// <summary>
        /// A colon or comma also ends a name, because it starts a format spec or an alignment, as
        /// in {Ia:F2} or {Ia,8}; the two-brace set is used only while skipping a nested group.
        /// </summary>
        private static readonly char[] PartialDelimiters = { '{', '}', ':', ',' };
        /// <summary>
        /// Keeps propertyIndex in descending key order, which SubstituteBraceKeys relies on.
        /// </summary>
        private static ReverseKeyComparer SortFunc = new ReverseKeyComparer();
        /// <summary>
        /// Value for a placeholder whose property is missing, unreadable or throws. It is the
        /// literal text "null", not a null reference, so string.Format prints it.
        /// </summary>
        private static readonly object NullObject = "null";
        protected EquationEntry[] segments;	// all formatted(valid)
        /// <summary>
        /// Holds the caller's list itself, not a copy, so the FormatStrings setter clears and
        /// refills that same list.
        /// </summary>
        protected ArrayList formatStringList;
        protected string[] displayLines;	// only 'visible' formatted (valid)
        /// <summary>
        /// Maps each property name to a HashSet&lt;int&gt; of the line indices whose templates use
        /// it; only IndexPlaceholders fills it, and Rebuild clears it first.
        /// </summary>
        protected SortedList propertyIndex = new SortedList(SortFunc);
        /// <summary>
        /// Maps a tag to a bool; a false entry hides the lines that use that tag as a property.
        /// Rebuild does not clear these entries, so visibility survives a re-parse.
        /// </summary>
        protected Hashtable tagStates = new Hashtable();

        public EquationSetBase(System.Collections.ArrayList FormatStrings)
        {
            formatStringList = FormatStrings;
        }
        internal virtual bool ContainsProperty(string TagName)
        {
            return propertyIndex.ContainsKey(TagName);
        }
        /// <summary>
        /// Null until Rebuild or ApplyTagStates has run. It holds only enabled lines, so its
        /// indices no longer match FormatStrings once any line is hidden.
        /// </summary>
        public virtual string[] DisplayStrings
        {
            get
            {
                return displayLines;
            }
        }
        public virtual string[] FormatStrings
        {
            get { return (string[])formatStringList.ToArray(typeof(string)); }
            set
            {
                // Setting only changes the list; the new templates take effect at the next
                // Rebuild.
                formatStringList.Clear();
                if (value != null)
                {
                    formatStringList.AddRange(value);
                }
            }
        }
        public IProjectNode GetSource()
        {
            return source;
        }
        public void SetSource(IProjectNode Source)
        {
            source = Source;
        }
        /// <summary>
        /// The pattern has no anchors, so IsMatch succeeds if any letter occurs anywhere: "Ia" and
        /// "2x" pass, but "12" and the empty name from "{}" do not.
        /// </summary>
        internal static bool IsPropertyName(string Text)
        {
            if (Text == null || Text.Length == 0)
            {
                return false;
            }
            if (regex == null)
            {
                regex = new Regex("[A-Za-z][A-Za-z0-9]*");
            }
            return regex.IsMatch(Text);
        }
        /// <summary>
        /// Records that line LineIndex uses each property name in its template. A name runs from '{' to
        /// the first '{', '}', ':' or ',', so "{Ia:F2}" indexes "Ia". A line is stored once per
        /// name even if the name repeats.
        /// </summary>
        internal void IndexPlaceholders(string Template, int LineIndex)
        {
            if (Template == null || Template.Length == 0)
            {
                return;
            }
            int openIndex = 0;
            do
            {
                // When no further '{' exists, the scan ends.
                openIndex = Template.IndexOf('{', openIndex);
                if (0 > openIndex)
                {
                    break;
                }
                // A '{' as the last character cannot start a name.
                if (Template.Length <= openIndex + 1)
                {
                    return;

                }
                // With no brace, colon or comma after the '{', the placeholder is unterminated and
                // the rest of the text is ignored.
                int endIndex = Template.IndexOfAny(PartialDelimiters, openIndex + 1);
                if (0 > endIndex)
                {
                    return;
                }
                // A second '{' before the name ends marks a nested or escaped group. Depth starts
                // at 2 for the two open braces already seen, and the loop walks to the brace that
                // closes the outer one. For "{{Ia}}" it stops at the last '}', and recursion
                // indexes the inner "{Ia}", so escaped placeholders are still recorded.
                if ('{' == Template[endIndex])
                {
                    int depth = 2;
                    do
                    {
                        endIndex = Template.IndexOfAny(delimiters, endIndex + 1);
                        if (0 > endIndex)
                        {
                            break;
                        }
                        if ('{' == Template[endIndex])
                        {
                            depth++;
                        }
                        else
                        {
                            depth--;

                        }
                    } while (0 < depth);
                    // Unbalanced group: index whatever follows the outer '{' and stop.
                    if (0 > endIndex)
                    {
                        this.IndexPlaceholders(Template.Substring(openIndex + 1), LineIndex);
                        return;
                    }
                    this.IndexPlaceholders(Template.Substring(openIndex + 1, endIndex - openIndex - 1), LineIndex);
                }
                else
                {
                    // For "{Ia:F2}", openIndex is 0 and endIndex is 3, so Substring(1, 2) gives
                    // "Ia".
                    string item = Template.Substring(openIndex + 1, endIndex - openIndex - 1);
                    if (IsPropertyName(item))
                    {
                        if (!propertyIndex.ContainsKey(item))
                        {
                            // The HashSet keeps a line once per name, so SubstituteBraceKeys adds
                            // exactly one key per name per line.
                            this.propertyIndex[item] = new HashSet<int>();
                        }
                        ((HashSet<int>)this.propertyIndex[item]).Add(LineIndex);
                    }
                }
                // Resume after the terminator; a format spec such as ":F2}" is skipped by the next
                // IndexOf('{').
                openIndex = endIndex + 1;
            } while (openIndex > -1 && Template.Length > openIndex);
        }

        /// <summary>
        /// Appends Second to First and returns First, so First is changed; a null First yields Second.
        /// </summary>
        private static System.Collections.ArrayList MergeLists(System.Collections.ArrayList First,
                                                           System.Collections.ArrayList Second)
        {
            if (First == null)
            {
                return Second;
            }
            if (Second != null)
            {
                First.AddRange(Second);
            }
            return First;
        }
        /// <summary>
        /// Same scan as IndexPlaceholders, but it stores nothing and returns the names found,
        /// duplicates included, or null when there are none. Names from a nested group come before
        /// names found earlier, because the recursive result is the First list in MergeLists: "{A}
        /// {{B}}" yields [B, A].
        /// </summary>
        internal static System.Collections.ArrayList ExtractPropertyNames(string Template)
        {
            if (Template == null || Template.Length == 0)
            {
                return null;
            }
            System.Collections.ArrayList array = null;
            int openIndex = 0;
            do
            {
                openIndex = Template.IndexOf('{', openIndex);
                if (0 > openIndex || Template.Length <= openIndex + 1)
                {
                    break;
                }
                int endIndex = Template.IndexOfAny(PartialDelimiters, openIndex + 1);
                if (0 > endIndex)
                {
                    break;
                }
                if ('{' == Template[endIndex])
                {
                    int depth = 2;
                    do
                    {
                        endIndex = Template.IndexOfAny(delimiters, endIndex + 1);
                        if (0 > endIndex)
                        {
                            break;
                        }
                        if ('{' == Template[endIndex])
                        {
                            depth++;
                        }
                        else
                        {
                            depth--;
                        }
                    } while (0 < depth);
                    if (0 > endIndex)
                    {
                        array = EquationSetBase.MergeLists(EquationSetBase.ExtractPropertyNames(Template.Substring(openIndex + 1)), array);
                        break;
                    }
                    array = EquationSetBase.MergeLists(EquationSetBase.ExtractPropertyNames(Template.Substring(openIndex + 1, endIndex - openIndex - 1)), array);
                }
                else
                {
                    string item = Template.Substring(openIndex + 1, endIndex - openIndex - 1);

                    if (IsPropertyName(item))
                    {
                        if (array == null)
                        {
                            array = new System.Collections.ArrayList();
                        }
                        array.Add(item);
                    }
                }
                openIndex = endIndex + 1;
            } while (openIndex > -1 && Template.Length > openIndex);

            return array;
        }
        /// <summary>
        /// Stores the flag without refreshing the display. ApplyTagStates reads it later, and a
        /// false value hides the tag's lines.
        /// </summary>
        internal void SetTagState(string Tag,
                        bool Disabled)
        {
            this.tagStates[Tag] = Disabled;
        }
        /// <summary>
        /// Every item in Tags must be a string, or the foreach cast throws; nothing is re-rendered.
        /// </summary>
        internal void SetTagStates(System.Collections.ICollection Tags,
                        bool Disabled)
        {
            foreach (string text in Tags)
            {
                this.tagStates[text] = Disabled;
            }
        }
        /// <summary>
        /// The order is required. IndexPlaceholders fills propertyIndex, which SubstituteBraceKeys
        /// needs to number the slots and create keys and values. ApplyProperties then fills those
        /// values from source, and ApplyTagStates sets visibility and formats displayLines. A list
        /// item that is not a string becomes an empty line with no placeholders.
        /// </summary>
        internal void Rebuild()
        {
            int count = formatStringList.Count;
            segments = new EquationEntry[count];
            displayLines = new string[count];
            propertyIndex.Clear();
            for (int i = 0; i < formatStringList.Count; i++)
            {
                string format = formatStringList[i] as string;
                segments[i] = new EquationEntry(format);
                this.IndexPlaceholders(format, i);
            }
            this.SubstituteBraceKeys();
            this.ApplyProperties();
            this.ApplyTagStates();
        }
        /// <summary>
        /// Renders the lines from item once and then restores the previous source. Later
        /// ApplyProperties calls read the old object again, while the displayed values stay those
        /// of item.
        /// </summary>
        public void UpdateSource(IProjectNode item)
        {
            IProjectNode savedSource = this.source;
            this.source = item;
            this.Rebuild();
            this.source = savedSource;
        }
        /// <summary>
        /// false hides every line that uses tagName as a property; true shows them again, because
        /// ApplyTagStates first re-enables all lines.
        /// </summary>
        public void SetTagAndUpdate(string tagName, bool show)
        {
            this.tagStates[tagName] = show;
            this.ApplyTagStates();
        }
        public void SetTagsAndUpdate(System.Collections.ICollection tags, bool show)
        {
            foreach (string text in tags)
            {
                this.tagStates[text] = show;
            }
            this.ApplyTagStates();
        }
        /// <summary>
        /// True only when a bool false is stored; an unknown tag counts as not disabled.
        /// </summary>
        internal bool IsTagDisabled(string Tag)
        {
            object state = this.tagStates[Tag];
            return state is bool && !(bool)state;
        }
        /// <summary>
        /// Swaps the list reference without parsing; Rebuild is needed for the display to follow.
        /// </summary>
        public void SetFormatStrings(System.Collections.ArrayList item)
        {
            formatStringList = item;
        }
        /// <summary>
        /// Starts with every line enabled, so a tag set back to true takes effect. A line that uses
        /// several properties is hidden if any one of their tags is false.
        /// </summary>
        protected void ApplyTagStates()
        {
            if (segments == null)
            {
                return;
            }
            for (int i = 0; i < segments.Length; i++)
            {
                segments[i].isEnabled = true;
            }
            IDictionaryEnumerator enumerator = this.tagStates.GetEnumerator();
            while (enumerator.MoveNext())

            {
                string str = (string)enumerator.Key;
                bool kb = (bool)enumerator.Value;
                if (!kb && propertyIndex.ContainsKey(str))
                {
                    HashSet<int> ka = (HashSet<int>)propertyIndex[str];
                    foreach (int k in ka)
                    {
                        segments[k].isEnabled = kb;
                    }
                }
            }
            this.RebuildDisplayStrings();
        }
        /// <summary>
        /// Only updates stored values; displayLines changes when ApplyTagStates or SetPropertyValue
        /// next re-renders.
        /// </summary>
        public void ApplyProperties()
        {
            if (segments == null || this.source == null)
            {
                return;
            }
            IDictionaryEnumerator enumerator = propertyIndex.GetEnumerator();
            string propertyName = string.Empty;
            HashSet<int> lineIndices = null;
            while (enumerator.MoveNext())
            {
                propertyName = (string)enumerator.Key;
                lineIndices = (HashSet<int>)enumerator.Value;
                if (lineIndices != null)
                {
                    // Searches declared members from the runtime type upward and stops at the
                    // first readable property. At object the search stops with the last result,
                    // which may be null or write-only; a write-only match makes GetValue throw,
                    // and the empty catch leaves NullObject in place.
                    Type type = this.source.GetType();
                    PropertyInfo propertyInfo = type.GetProperty(propertyName, BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public);
                    while (null == propertyInfo || !propertyInfo.CanRead)
                    {
                        type = type.BaseType;
                        if (type == typeof(object))
                        {
                            break;
                        }
                        propertyInfo = type.GetProperty(propertyName, BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public);
                    }
                    object value = NullObject;
                    if (null != propertyInfo)
                    {
                        try
                        {
                            value = propertyInfo.GetValue(source, null);
                            // Floats become significant-digit text, so a numeric spec such as :F2
                            // in the template has no effect on them.
                            if(value is float)
                            {
                                value = ValueFormatter.GetSigDigString((float)value);
                            }
                        }
                        catch
                        {
                        }
                    }
                    // Writes the value into the matching slot of every line that uses the name.
                    foreach (int num in lineIndices)
                    {
                        for (int i = 0; i < segments[num].keys.Count; i++)
                        {
                            if ((string)segments[num].keys[i] == propertyName)
                            {
                                segments[num].values[i] = value;
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Rewrites each "{Name" in a line's template to "{n", where n is the position at which
        /// Name is appended to keys, and adds a NullObject value for it. The descending order
        /// replaces a longer name before any name that is its prefix: "{Vab} {Va:F2}" becomes "{0}
        /// {1:F2}". In ascending order, "{Va" would first turn "{Vab}" into "{0b}".
        /// </summary>
        protected void SubstituteBraceKeys()
        {
            if (segments == null)
            {
                return;
            }
            IDictionaryEnumerator enumerator = propertyIndex.GetEnumerator();
            while (enumerator.MoveNext())
            {
                string tag = (string)enumerator.Key;
                HashSet<int> hashSet = (HashSet<int>)enumerator.Value;
                if (hashSet != null)
                {
                    object defaultValue = NullObject;
                    string oldValue = string.Format("{{{0}", tag);
                    string newValue;
                    foreach (int index in (HashSet<int>)this.propertyIndex[tag])
                    {
                        newValue = string.Format("{{{0}", segments[index].keys.Count);
                        segments[index].template = segments[index].template.Replace(oldValue, newValue);
                        segments[index].keys.Add(tag);
                        segments[index].values.Add(defaultValue);
                    }
                }
            }
        }
        /// <summary>
        /// Disabled lines are neither formatted nor listed, so their resultText keeps whatever it
        /// last held.
        /// </summary>
        protected void RebuildDisplayStrings()
        {
            System.Collections.ArrayList displayStrings = new System.Collections.ArrayList();
            for (int i = 0; i < segments.Length; i++)
            {
                if (segments[i].isEnabled)
                {
                    segments[i].Format();
                    displayStrings.Add(segments[i].resultText);
                }
            }
            displayLines = new string[displayStrings.Count];
            displayStrings.CopyTo(displayLines);
        }
        /// <summary>
        /// A null newValue is stored as NullObject, and a float as its significant-digit text. A
        /// tag that is not in propertyIndex is ignored without re-rendering. Visibility is not
        /// recomputed, so hidden lines stay hidden.
        /// </summary>
        public void SetPropertyValue(string tag, object newValue)
        {
            object obj = NullObject;
            if (newValue != null)
            {
                obj = newValue;
            }
            if (propertyIndex.ContainsKey(tag))
            {
                if (obj is float)
                {
                    obj = ValueFormatter.GetSigDigString((float)newValue);
                }
                foreach (int j in (System.Collections.Generic.HashSet<int>)this.propertyIndex[tag])
                {
                    for (int k = 0; k < segments[j].keys.Count; k++)
                    {
                        if ((string)segments[j].keys[k] == tag)
                        {
                            segments[j].values[k] = obj;
                        }
                    }
                }
                this.RebuildDisplayStrings();
            }
        }
        /// <summary>
        /// One template line. keys and values are parallel lists whose index i fills slot {i} of
        /// template, fallbackText keeps the text before rewriting, and resultText holds the last
        /// output.
        /// </summary>
        protected class EquationEntry
        {
            public string resultText;
            public string template;
            public string fallbackText;
            public System.Collections.ArrayList keys = new System.Collections.ArrayList();
            public System.Collections.ArrayList values = new System.Collections.ArrayList();
            public bool isEnabled = true;
            public EquationEntry(string Format)
            {
                if (Format != null)
                {
                    this.resultText = (template = (fallbackText = Format));
                    return;
                }
                this.resultText = (template = (fallbackText = string.Empty));
            }

            /// <summary>
            /// A line with no placeholders never goes through string.Format, so its text, doubled
            /// braces included, is shown as written. If formatting throws, for example on a bad
            /// format spec, the original text with its property names is shown.
            /// </summary>
            public void Format()
            {
                if (keys.Count > 0)
                {
                    object[] formatValues = new object[values.Count];
                    values.CopyTo(formatValues);
                    try
                    {
                        resultText = string.Format(template, formatValues);
                    }
                    catch
                    {
                        resultText = fallbackText;
                    }
                }
            }
        }
        /// <summary>
        /// Sorts in descending order by negating string.CompareTo; both keys must be strings.
        /// </summary>
        internal class ReverseKeyComparer : System.Collections.IComparer
        {
            public int Compare(object First, object Second)
            {
                string first = (string)First;
                string second = (string)Second;
                return -first.CompareTo(second);
            }

        }

    }
}
