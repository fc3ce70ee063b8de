/*
 * Compares BSON documents for structural equality and reformats JSON text for display.
 * CompareBsonDocuments runs BsonDocumentContainedIn in both directions. That method walks the
 * first document's elements and hands each value to BsonValueContainedIn, which recurses into
 * sub-documents through CompareBsonDocuments and into arrays position by position. Every
 * comparison method returns an empty string when it finds no difference, or a message for the
 * first difference it meets, prefixed with the element names on its path. Pretty is separate from
 * the comparison: it reformats plain text one character at a time.
 */
using MongoDB.Bson;
using System;
using System.Linq;
using System.Text;

namespace SelriRel
{
    public class BsonDocumentCompare
    {
        /// <summary>
        /// Same as the three-argument overload, with top-level _id elements skipped.
        /// </summary>
        public static string CompareBsonDocuments(BsonDocument doc1, BsonDocument doc2)
        {
            return CompareBsonDocuments(doc1, doc2, true);
        }

        /// <summary>
        /// Example: for doc1 {a:1} and doc2 {a:1, b:2}, doc1 is contained in doc2, so the reverse
        /// pass runs and reports "Missing element 'b' in [doc2]". Here [doc2] names the second
        /// argument of that reverse call, which is doc1. When both directions would fail, only the
        /// first direction's message is returned.
        /// </summary>
        public static string CompareBsonDocuments(BsonDocument doc1, BsonDocument doc2, bool ignoreIdElement)
        {
            var result = BsonDocumentContainedIn(doc1, doc2, ignoreIdElement);
            if ( String.IsNullOrEmpty(result))
            {
                result = BsonDocumentContainedIn(doc2, doc1, ignoreIdElement);
            }
            return result;
        }

        public static string BsonDocumentContainedIn(BsonDocument doc1, BsonDocument doc2)
        {
            return BsonDocumentContainedIn(doc1, doc2, true);
        }

        /// <summary>
        /// Elements present only in doc2 are not checked here, and the first element of doc1 that
        /// is absent or different ends the loop. ignoreIdElement affects only this level, because
        /// nested documents are compared with it turned off.
        /// </summary>
        public static string BsonDocumentContainedIn(BsonDocument doc1, BsonDocument doc2, bool ignoreIdElement)
        {
            foreach (var element1 in doc1.Elements)
            {
                var name = element1.Name;
                if ( name == "_id" && ignoreIdElement )
                {
                    continue;
                }
                if (!doc2.Contains(name))
                {
                    return string.Format("Missing element '{0}' in [doc2]", name);
                }
                var value1 = element1.Value;
                var value2 = doc2[name];
                var valueResult = BsonValueContainedIn(value1, value2, ignoreIdElement);
                if (!string.IsNullOrEmpty(valueResult))
                {
                    // Messages nest as the recursion unwinds, for example "Element 'cfg': Element
                    // 'max': Values are different".
                    return string.Format("Element '{0}': {1}", name, valueResult);
                }
            }

            return "";
        }

        public static string BsonValueContainedIn(BsonValue val1, BsonValue val2, bool ignoreIdElement)
        {
            // Types must match exactly, so an Int32 1 and an Int64 1 count as different before
            // their values are looked at.
            if (val1.BsonType != val2.BsonType)
            {
                return string.Format("Types are different: {0} vs. {1}", val1.BsonType.ToString(), val2.BsonType.ToString());
            }
            if (val1.IsBsonDocument)
            {
                var doc1 = val1.AsBsonDocument;
                var doc2 = val2.AsBsonDocument;
                // Sub-documents are compared both ways with _id included, whatever the caller
                // passed.
                var compareResult =  CompareBsonDocuments(doc1, doc2, false);
                if (! String.IsNullOrEmpty(compareResult))
                {
                    return compareResult;
                }
            }
            else if ( val1.IsBsonArray )
            {
                var arrayVal1 = val1.AsBsonArray;
                var arrayVal2 = val2.AsBsonArray;
                // Arrays are compared by position, so [1,2] and [2,1] differ at index 0.
                if (arrayVal1.Count != arrayVal2.Count)
                {
                    return string.Format("Array length mismatch: {0} vs. {1}", arrayVal1.Count, arrayVal2.Count);
                }
                for(int i=0; i<arrayVal1.Count; ++i )
                {
                    var compareResult = BsonValueContainedIn(arrayVal1[i], arrayVal2[i], false);
                    if (String.IsNullOrEmpty(compareResult))
                    {
                        // reverse test as well
                        compareResult = BsonValueContainedIn(arrayVal2[i], arrayVal1[i], false);
                    }
                    if (!String.IsNullOrEmpty(compareResult))
                    {
                        return compareResult;
                    }
                }
            }
            else if (val1.CompareTo(val2) != 0)
            {
                return "Values are different";
            }
            return "";
        }

        public static string Pretty(string jsonText)
        {
            return Pretty(jsonText, 3 );
        }

        /// <summary>
        /// Formats JSON text with line breaks and indentation.
        /// indentSize is clamped to the range 1..8.
        /// </summary>
        public static string Pretty(string jsonText, int indentSize)
        {
            if (String.IsNullOrEmpty(jsonText))
            {
                return string.Empty;
            }

            // Existing line breaks and tabs are removed first so that already formatted input is
            // laid out afresh; spaces are kept.
            jsonText = jsonText.Replace(Environment.NewLine, String.Empty).Replace("\t", String.Empty);
            // Clamp example: 0 gives one space per level and 12 gives eight.
            string indentStr = new string(' ', Math.Min(Math.Max(indentSize, 1), 8));
            var indentation = 0;
            StringBuilder result = new StringBuilder();
            // Starts a new line and writes pos copies of indentStr, where pos is the current
            // nesting depth.
            Action<StringBuilder, int> insertIndentation = (sb, pos) => 
                {
                    sb.Append(Environment.NewLine);
                    for (var p = 0; p < pos; ++p)
                    {
                        sb.Append(indentStr);
                    }
                };
            
            // Returns the nearest non-space character before index i, or null when there is none
            // or i is 0.
            Func<string, int, char?> backwardWhilst = (s, i) =>
                {
                    if (String.IsNullOrEmpty(s) || i <= 0)
                        return null;

                    char? find = null;
                    for (; i > 0 && find == null; )
                    {
                        find = s[--i];
                        if (find == ' ')
                            find = null;
                    }
                    return find;
                };

            // Returns the nearest non-space character after index i, looking at indexes up to
            // Length - 2, or null when none is found.
            Func<string, int, char?> forwardWhilst = (s, i) =>
                {
                    if (String.IsNullOrEmpty(s) || i >= s.Length - 1)
                        return null;

                    char? find = null;
                    for (++i; i < (s.Length - 1) && find == null; )
                    {
                        find = s[i++];
                        if (find == ' ')
                            find = null;
                    }
                    return find;
                };

            // Example with indent 3: {"a":[],"b":1} becomes '{' on its own line, then "a":[], and
            // "b":1 each on a line indented by three spaces, then '}' alone. The empty array stays
            // on one line.
            for (var i = 0; i < jsonText.Length; ++i)
            {
                var ch = jsonText[i];
                switch (ch)
                {
                    case '{':
                        {
                            indentation++;
                            result.Append(ch);
                            insertIndentation(result, indentation);
                            break;
                        }
                    case '}':
                        {
                            indentation--;
                            insertIndentation(result, indentation);
                            result.Append(ch);
                            break;
                        }
                    case ',':
                        {
                            result.Append(ch);
                            insertIndentation(result, indentation);
                            break;
                        }
                    case '[':
                        {
                            result.Append(ch);
                            // An empty array, with only spaces before ']', gets no line break and
                            // no extra level. The ']' case applies the same test backwards, so the
                            // levels stay balanced.
                            var find = forwardWhilst(jsonText, i);
                            if (find != null && find != ']')
                            {
                                indentation++;
                                insertIndentation(result, indentation);
                            }
                            break;
                        }
                    case ']':
                        {
                            var find = backwardWhilst(jsonText, i);
                            if (find != null && find != '[')
                            {
                                indentation--;
                                insertIndentation(result, indentation);
                            }
                            result.Append(ch);
                            break;
                        }
                    default:
                        {
                            result.Append(ch);
                            break;
                        }
                }
            }
            // Trim removes any whitespace left at either end of the output.
            return result.ToString().Trim();
        }
    }
}
