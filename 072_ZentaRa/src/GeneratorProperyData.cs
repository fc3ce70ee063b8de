/*
 * Holds a flat set of numeric values as public fields, each marked as an XML attribute, and moves
 * them between objects, attribute strings and orderings. GetContent wraps a caller's attribute
 * text in a GeneratorProperyData element and deserializes it. GetContentXml copies an instance
 * into a fresh one, serializes that copy and passes the result through
 * InterchangeClient.XmlFragment. Copy and CompareTo both walk the same field list in declaration
 * order. A field added to the class must therefore also be added to Copy and to CompareTo, or it
 * is lost on serialization and ignored when ordering.
 */
using System;
using System.Xml.Serialization;

namespace ZentaRa {
    /// <summary>
    /// Serializable only affects formatters that honour it; the XmlSerializer used below ignores it
    /// and relies instead on the public parameterless constructor and the public fields. Every
    /// public field is a value type, so a new instance starts with all of them at zero, and any
    /// attribute missing from parsed text keeps that zero.
    /// </summary>
    [Serializable]
    public class GeneratorProperyData : IComparable
    {
        /// <summary>
        /// ModelType is the first key in CompareTo, so two instances with different ModelType
        /// values are ordered by it alone, whatever the other fields hold. Being an int, its
        /// attribute text must parse as an integer; text such as "1.5" makes Deserialize throw, and
        /// GetContent then returns null.
        /// </summary>
        [XmlAttribute]
        public int ModelType;
        /// <summary>
        /// MinMW and MaxMW are the second and third ordering keys. Nothing here checks that MinMW
        /// is at most MaxMW, so any pair passes through Copy, serialization and comparison
        /// unchanged. Float attributes are read and written with invariant formatting, so "12.5"
        /// parses while "12,5" fails the whole GetContent call.
        /// </summary>
        [XmlAttribute]
        public float MinMW;
        [XmlAttribute]
        public float MaxMW;

        /// <summary>
        /// InitCost is the fourth ordering key, compared only when ModelType, MinMW and MaxMW are
        /// all equal.
        /// </summary>
        [XmlAttribute]
        public float InitCost;
        /// <summary>
        /// C0 to C3 follow InitCost in CompareTo in index order, so C0 decides before C1, and so
        /// on.
        /// </summary>
        [XmlAttribute]
        public float C0;
        [XmlAttribute]
        public float C1;
        [XmlAttribute]
        public float C2;
        [XmlAttribute]
        public float C3;
        /// <summary>
        /// K, MidPtMW and Weight come after C3 in both Copy and CompareTo. As with every float
        /// field, float.CompareTo treats NaN as equal to NaN and below every number, so NaN values
        /// still give a consistent order.
        /// </summary>
        [XmlAttribute]
        public float K;
        [XmlAttribute]
        public float MidPtMW;
        [XmlAttribute]
        public float Weight;
        /// <summary>
        /// LMW0 through LMW29 are thirty separate fields rather than an array, and each is written
        /// as its own XML attribute named exactly like the field. Renaming one changes the
        /// attribute name, and older text for that slot then falls back to zero on read.
        /// </summary>
        [XmlAttribute]
        public float LMW0;
        [XmlAttribute]
        public float LMW1;
        [XmlAttribute]
        public float LMW2;
        [XmlAttribute]
        public float LMW3;
        [XmlAttribute]
        public float LMW4;
        [XmlAttribute]
        public float LMW5;
        [XmlAttribute]
        public float LMW6;
        [XmlAttribute]
        public float LMW7;
        [XmlAttribute]
        public float LMW8;
        [XmlAttribute]
        public float LMW9;
        [XmlAttribute]
        public float LMW10;
        [XmlAttribute]
        public float LMW11;
        [XmlAttribute]
        public float LMW12;
        [XmlAttribute]
        public float LMW13;
        [XmlAttribute]
        public float LMW14;
        /// <summary>
        /// Within each indexed group the comparison goes from index 0 upward. For example, LMW15
        /// only matters when LMW0 to LMW14 and every earlier field are equal.
        /// </summary>
        [XmlAttribute]
        public float LMW15;
        [XmlAttribute]
        public float LMW16;
        [XmlAttribute]
        public float LMW17;
        [XmlAttribute]
        public float LMW18;
        [XmlAttribute]
        public float LMW19;
        [XmlAttribute]
        public float LMW20;
        [XmlAttribute]
        public float LMW21;
        [XmlAttribute]
        public float LMW22;
        [XmlAttribute]
        public float LMW23;
        [XmlAttribute]
        public float LMW24;
        [XmlAttribute]
        public float LMW25;
        [XmlAttribute]
        public float LMW26;
        [XmlAttribute]
        public float LMW27;
        [XmlAttribute]
        public float LMW28;
        [XmlAttribute]
        public float LMW29;
        /// <summary>
        /// LCost0 through LCost29 are thirty more float attributes, compared after LMW29 and copied
        /// in index order. Their count matches the LMW group, but no code here ties an LCost slot
        /// to the LMW slot of the same index.
        /// </summary>
        [XmlAttribute]
        public float LCost0;
        [XmlAttribute]
        public float LCost1;
        [XmlAttribute]
        public float LCost2;
        [XmlAttribute]
        public float LCost3;
        [XmlAttribute]
        public float LCost4;
        [XmlAttribute]
        public float LCost5;
        [XmlAttribute]
        public float LCost6;
        [XmlAttribute]
        public float LCost7;
        [XmlAttribute]
        public float LCost8;
        [XmlAttribute]
        public float LCost9;
        [XmlAttribute]
        public float LCost10;
        [XmlAttribute]
        public float LCost11;
        [XmlAttribute]
        public float LCost12;
        [XmlAttribute]
        public float LCost13;
        [XmlAttribute]
        public float LCost14;
        [XmlAttribute]
        public float LCost15;
        [XmlAttribute]
        public float LCost16;
        [XmlAttribute]
        public float LCost17;
        [XmlAttribute]
        public float LCost18;
        [XmlAttribute]
        public float LCost19;
        [XmlAttribute]
        public float LCost20;
        [XmlAttribute]
        public float LCost21;
        [XmlAttribute]
        public float LCost22;
        [XmlAttribute]
        public float LCost23;
        [XmlAttribute]
        public float LCost24;
        [XmlAttribute]
        public float LCost25;
        [XmlAttribute]
        public float LCost26;
        [XmlAttribute]
        public float LCost27;
        [XmlAttribute]
        public float LCost28;
        [XmlAttribute]
        public float LCost29;
        /// <summary>
        /// CurveType and Profile are ints placed between the LCost and LCostIncr groups. CompareTo
        /// checks them at that same position, so they outrank every LCostIncr and FuelCost value
        /// when ordering.
        /// </summary>
        [XmlAttribute]
        public int CurveType;
        [XmlAttribute]
        public int Profile;
        /// <summary>
        /// LCostIncr0 through LCostIncr29 are a third group of thirty float attributes, handled
        /// after Profile by both Copy and CompareTo.
        /// </summary>
        [XmlAttribute]
        public float LCostIncr0;
        [XmlAttribute]
        public float LCostIncr1;
        [XmlAttribute]
        public float LCostIncr2;
        [XmlAttribute]
        public float LCostIncr3;
        [XmlAttribute]
        public float LCostIncr4;
        [XmlAttribute]
        public float LCostIncr5;
        [XmlAttribute]
        public float LCostIncr6;
        [XmlAttribute]
        public float LCostIncr7;
        [XmlAttribute]
        public float LCostIncr8;
        [XmlAttribute]
        public float LCostIncr9;
        [XmlAttribute]
        public float LCostIncr10;
        [XmlAttribute]
        public float LCostIncr11;
        [XmlAttribute]
        public float LCostIncr12;
        [XmlAttribute]
        public float LCostIncr13;
        [XmlAttribute]
        public float LCostIncr14;
        [XmlAttribute]
        public float LCostIncr15;
        [XmlAttribute]
        public float LCostIncr16;
        [XmlAttribute]
        public float LCostIncr17;
        [XmlAttribute]
        public float LCostIncr18;
        [XmlAttribute]
        public float LCostIncr19;
        [XmlAttribute]
        public float LCostIncr20;
        [XmlAttribute]
        public float LCostIncr21;
        [XmlAttribute]
        public float LCostIncr22;
        [XmlAttribute]
        public float LCostIncr23;
        [XmlAttribute]
        public float LCostIncr24;
        [XmlAttribute]
        public float LCostIncr25;
        [XmlAttribute]
        public float LCostIncr26;
        [XmlAttribute]
        public float LCostIncr27;
        [XmlAttribute]
        public float LCostIncr28;
        [XmlAttribute]
        public float LCostIncr29;
        /// <summary>
        /// FuelCost0 through FuelCost9 are the last ten serialized fields and the last keys in
        /// CompareTo; FuelCost9 alone decides when all earlier fields match.
        /// </summary>
        [XmlAttribute]
        public float FuelCost0;
        [XmlAttribute]
        public float FuelCost1;
        [XmlAttribute]
        public float FuelCost2;
        [XmlAttribute]
        public float FuelCost3;
        [XmlAttribute]
        public float FuelCost4;
        [XmlAttribute]
        public float FuelCost5;
        [XmlAttribute]
        public float FuelCost6;
        [XmlAttribute]
        public float FuelCost7;
        [XmlAttribute]
        public float FuelCost8;
        [XmlAttribute]
        public float FuelCost9;
        /// <summary>
        /// m_Version is internal and has no XmlAttribute, so XmlSerializer neither writes nor reads
        /// it. Each instance takes the static current version at construction, and Copy leaves it
        /// untouched.
        /// </summary>
        internal float m_Version = s_CurrentVersion;
        /// <summary>
        /// s_CurrentVersion is a mutable static. Within this class it is read only by the m_Version
        /// initializer, so changing it affects only instances created afterwards.
        /// </summary>
        internal static float s_CurrentVersion = 6;

        /// <summary>
        /// XmlSerializer needs this public parameterless constructor to create the instance it
        /// fills during Deserialize. GetContentXml also uses it for the copy it serializes.
        /// </summary>
        public GeneratorProperyData() {
        }

        /// <summary>
        /// Copy overwrites every public field of this instance with the matching field of Other and
        /// leaves m_Version untouched. Other must not be null: a null argument passes the reference
        /// check and then throws NullReferenceException on the first field read.
        /// </summary>
        public void Copy(GeneratorProperyData Other)
        {
            // The class defines no equality operator, so this is a reference check that skips the
            // field-by-field work when an instance is copied onto itself.
            if (this != Other)
            {
                // Assignments follow declaration order. The order has no effect on the result,
                // because each line copies one independent value field.
                this.ModelType = Other.ModelType;
                this.MinMW = Other.MinMW;
                this.MaxMW = Other.MaxMW;
                this.InitCost = Other.InitCost;
                this.C0 = Other.C0;
                this.C1 = Other.C1;
                this.C2 = Other.C2;
                this.C3 = Other.C3;
                this.K = Other.K;
                this.MidPtMW = Other.MidPtMW;
                this.Weight = Other.Weight;
                // The thirty LMW assignments run from index 0 to 29 and must list each index once;
                // a skipped index keeps this instance's old value in that slot.
                this.LMW0 = Other.LMW0;
                this.LMW1 = Other.LMW1;
                this.LMW2 = Other.LMW2;
                this.LMW3 = Other.LMW3;
                this.LMW4 = Other.LMW4;
                this.LMW5 = Other.LMW5;
                this.LMW6 = Other.LMW6;
                this.LMW7 = Other.LMW7;
                this.LMW8 = Other.LMW8;
                this.LMW9 = Other.LMW9;
                this.LMW10 = Other.LMW10;
                this.LMW11 = Other.LMW11;
                this.LMW12 = Other.LMW12;
                this.LMW13 = Other.LMW13;
                this.LMW14 = Other.LMW14;
                this.LMW15 = Other.LMW15;
                this.LMW16 = Other.LMW16;
                this.LMW17 = Other.LMW17;
                this.LMW18 = Other.LMW18;
                this.LMW19 = Other.LMW19;
                this.LMW20 = Other.LMW20;
                this.LMW21 = Other.LMW21;
                this.LMW22 = Other.LMW22;
                this.LMW23 = Other.LMW23;
                this.LMW24 = Other.LMW24;
                this.LMW25 = Other.LMW25;
                this.LMW26 = Other.LMW26;
                this.LMW27 = Other.LMW27;
                this.LMW28 = Other.LMW28;
                this.LMW29 = Other.LMW29;
                // LCost values are copied next, again one line per index from 0 to 29.
                this.LCost0 = Other.LCost0;
                this.LCost1 = Other.LCost1;
                this.LCost2 = Other.LCost2;
                this.LCost3 = Other.LCost3;
                this.LCost4 = Other.LCost4;
                this.LCost5 = Other.LCost5;
                this.LCost6 = Other.LCost6;
                this.LCost7 = Other.LCost7;
                this.LCost8 = Other.LCost8;
                this.LCost9 = Other.LCost9;
                this.LCost10 = Other.LCost10;
                this.LCost11 = Other.LCost11;
                this.LCost12 = Other.LCost12;
                this.LCost13 = Other.LCost13;
                this.LCost14 = Other.LCost14;
                this.LCost15 = Other.LCost15;
                this.LCost16 = Other.LCost16;
                this.LCost17 = Other.LCost17;
                this.LCost18 = Other.LCost18;
                this.LCost19 = Other.LCost19;
                this.LCost20 = Other.LCost20;
                this.LCost21 = Other.LCost21;
                this.LCost22 = Other.LCost22;
                this.LCost23 = Other.LCost23;
                this.LCost24 = Other.LCost24;
                this.LCost25 = Other.LCost25;
                this.LCost26 = Other.LCost26;
                this.LCost27 = Other.LCost27;
                this.LCost28 = Other.LCost28;
                this.LCost29 = Other.LCost29;
                // CurveType and Profile are copied between the LCost and LCostIncr groups,
                // matching their declared position.
                this.CurveType = Other.CurveType;
                this.Profile = Other.Profile;
                this.LCostIncr0 = Other.LCostIncr0;
                this.LCostIncr1 = Other.LCostIncr1;
                this.LCostIncr2 = Other.LCostIncr2;
                this.LCostIncr3 = Other.LCostIncr3;
                this.LCostIncr4 = Other.LCostIncr4;
                this.LCostIncr5 = Other.LCostIncr5;
                this.LCostIncr6 = Other.LCostIncr6;
                this.LCostIncr7 = Other.LCostIncr7;
                this.LCostIncr8 = Other.LCostIncr8;
                this.LCostIncr9 = Other.LCostIncr9;
                this.LCostIncr10 = Other.LCostIncr10;
                this.LCostIncr11 = Other.LCostIncr11;
                this.LCostIncr12 = Other.LCostIncr12;
                this.LCostIncr13 = Other.LCostIncr13;
                this.LCostIncr14 = Other.LCostIncr14;
                this.LCostIncr15 = Other.LCostIncr15;
                this.LCostIncr16 = Other.LCostIncr16;
                this.LCostIncr17 = Other.LCostIncr17;
                this.LCostIncr18 = Other.LCostIncr18;
                this.LCostIncr19 = Other.LCostIncr19;
                this.LCostIncr20 = Other.LCostIncr20;
                this.LCostIncr21 = Other.LCostIncr21;
                this.LCostIncr22 = Other.LCostIncr22;
                this.LCostIncr23 = Other.LCostIncr23;
                this.LCostIncr24 = Other.LCostIncr24;
                this.LCostIncr25 = Other.LCostIncr25;
                this.LCostIncr26 = Other.LCostIncr26;
                this.LCostIncr27 = Other.LCostIncr27;
                this.LCostIncr28 = Other.LCostIncr28;
                this.LCostIncr29 = Other.LCostIncr29;
                // FuelCost copying ends at index 9, the last declared public field, which
                // completes the copy of all serialized state.
                this.FuelCost0 = Other.FuelCost0;
                this.FuelCost1 = Other.FuelCost1;
                this.FuelCost2 = Other.FuelCost2;
                this.FuelCost3 = Other.FuelCost3;
                this.FuelCost4 = Other.FuelCost4;
                this.FuelCost5 = Other.FuelCost5;
                this.FuelCost6 = Other.FuelCost6;
                this.FuelCost7 = Other.FuelCost7;
                this.FuelCost8 = Other.FuelCost8;
                this.FuelCost9 = Other.FuelCost9;
            }

        }

        /// <summary>
        /// GetContent takes only the attribute part of an element, not a full XML document, and
        /// reports failure by leaving Content null instead of throwing. For example, the text
        /// MinMW="5" MaxMW="20" becomes a self-closing GeneratorProperyData element carrying those
        /// two attributes. That element yields MinMW 5, MaxMW 20 and every other field 0.
        /// </summary>
        public static void GetContent(String XML, out GeneratorProperyData Content)
        {
            // Content is set to null first so the out parameter is assigned on every path,
            // including one where the try block throws before the final assignment.
            Content = null;
            // Any exception from building the serializer, forming the reader or parsing is caught
            // by the bare catch below and discarded. Callers cannot tell one kind of failure from
            // another and must test Content for null.
            try
            {
                // The serializer is built on each call for this exact type, so the root element
                // name must be GeneratorProperyData. Attribute names that match no field are
                // skipped rather than treated as errors, while a malformed value for a known field
                // makes Deserialize throw.
                XmlSerializer serializer = new XmlSerializer(typeof(GeneratorProperyData));
                // The caller's text is inserted verbatim between the element name and the
                // self-closing end. Text containing an unescaped quote or angle bracket therefore
                // makes the XML malformed, and the call returns null.
                String qXML = String.Format("<GeneratorProperyData {0} />", XML);
                System.IO.StringReader qReader = new System.IO.StringReader(qXML);
                // The as cast yields null rather than throwing if the result is not a
                // GeneratorProperyData. With a serializer built for this type, a successful read
                // returns an instance of it.
                Content = serializer.Deserialize(qReader) as GeneratorProperyData;
            }
            catch
            {
            }
        }

        /// <summary>
        /// GetContentXml is the writing counterpart of GetContent. Content must be non-null, since
        /// Copy reads its fields before anything is written.
        /// </summary>
        public static string GetContentXml(GeneratorProperyData Content)
        {
            // The writer collects the whole serialized document in memory as one string before the
            // fragment is taken from it.
            System.IO.StringWriter writer = new System.IO.StringWriter();
            XmlSerializer serializer = new XmlSerializer(typeof(GeneratorProperyData));
            // Serializing a fresh copy rather than Content itself means an argument of a derived
            // type is written as exactly this type, which a serializer built for
            // typeof(GeneratorProperyData) requires. The copy also carries the current m_Version,
            // though that field is not serialized.
            GeneratorProperyData Other = new GeneratorProperyData();
            Other.Copy(Content);
            serializer.Serialize(writer, Other);
            string XMLstr = writer.ToString();
            // The serialized text and the element name are handed to
            // InterchangeClient.XmlFragment, and the method returns its result rather than the
            // whole document.
            String XML = InterchangeClient.XmlFragment(XMLstr, "GeneratorProperyData");
            return XML;
        }

        /// <summary>
        /// CompareTo orders instances lexicographically over the public fields in declaration order
        /// and returns the first non-zero field comparison; only its sign is meaningful. For
        /// example, if two instances share ModelType 1 and this one has MinMW 10 while the other
        /// has MinMW 5, the result is positive and no later field is examined. m_Version is never
        /// compared.
        /// </summary>
        public virtual int CompareTo(object obj)
        {
            // A null argument also fails the is test, so null and any other type both throw
            // ArgumentException naming the obj parameter.
            if (!(obj is GeneratorProperyData))
            {
                throw new ArgumentException("CompareTo() argument is not a GeneratorProperyData", "obj");
            }
            else
            {
                // The as cast cannot produce null here, because the is test above already passed
                // for a non-null instance.
                GeneratorProperyData Other = obj as GeneratorProperyData;
                // Each step returns as soon as one field differs. The cost therefore runs from one
                // comparison up to 113, one per public field, when the instances are equal.
                int Comp = this.ModelType.CompareTo(Other.ModelType);
                if (Comp != 0)
                {
                    return Comp;
                }
                // Float fields are compared exactly with no tolerance, so two values that differ
                // only in their last bit still decide the order.
                Comp = this.MinMW.CompareTo(Other.MinMW);
                if (Comp != 0)
                {
                    return Comp;
                }
                Comp = this.MaxMW.CompareTo(Other.MaxMW);
                if (Comp != 0)
                {
                    return Comp;
                }
                Comp = this.InitCost.CompareTo(Other.InitCost);
                if (Comp != 0)
                {
                    return Comp;
                }
                Comp = this.C0.CompareTo(Other.C0);
                if (Comp != 0)
                {
                    return Comp;
                }
                Comp = this.C1.CompareTo(Other.C1);
                if (Comp != 0)
                {
                    return Comp;
                }
                Comp = this.C2.CompareTo(Other.C2);
                if (Comp != 0)
                {
                    return Comp;
                }
                Comp = this.C3.CompareTo(Other.C3);
                if (Comp != 0)
                {
                    return Comp;
                }
                Comp = this.K.CompareTo(Other.K);
                if (Comp != 0)
                {
                    return Comp;
                }
                Comp = this.MidPtMW.CompareTo(Other.MidPtMW);
                if (Comp != 0)
                {
                    return Comp;
                }
                Comp = this.Weight.CompareTo(Other.Weight);
                if (Comp != 0)
                {
                    return Comp;
                }
                // Reaching LMW0 means the first eleven fields, ModelType through Weight, are all
                // equal.
                Comp = this.LMW0.CompareTo(Other.LMW0);
                if (Comp != 0)
                {
                    return Comp;
                }
                Comp = this.LMW1.CompareTo(Other.LMW1);
                if (Comp != 0)
                {
                    return Comp;
                }
                Comp = this.LMW2.CompareTo(Other.LMW2);
                if (Comp != 0)
                {
                    return Comp;
                }
                Comp = this.LMW3.CompareTo(Other.LMW3);
                if (Comp != 0)
                {
                    return Comp;
                }
                Comp = this.LMW4.CompareTo(Other.LMW4);
                if (Comp != 0)
                {
                    return Comp;
                }
                Comp = this.LMW5.CompareTo(Other.LMW5);
                if (Comp != 0)
                {
                    return Comp;
                }
                Comp = this.LMW6.CompareTo(Other.LMW6);
                if (Comp != 0)
                {
                    return Comp;
                }
                Comp = this.LMW7.CompareTo(Other.LMW7);
                if (Comp != 0)
                {
                    return Comp;
                }
                Comp = this.LMW8.CompareTo(Other.LMW8);
                if (Comp != 0)
                {
                    return Comp;
                }
                Comp = this.LMW9.CompareTo(Other.LMW9);
                if (Comp != 0)
                {
                    return Comp;
                }
                Comp = this.LMW10.CompareTo(Other.LMW10);
                if (Comp != 0)
                {
                    return Comp;
                }
                Comp = this.LMW11.CompareTo(Other.LMW11);
                if (Comp != 0)
                {
                    return Comp;
                }
                Comp = this.LMW12.CompareTo(Other.LMW12);
                if (Comp != 0)
                {
                    return Comp;
                }
                Comp = this.LMW13.CompareTo(Other.LMW13);
                if (Comp != 0)
                {
                    return Comp;
                }
                Comp = this.LMW14.CompareTo(Other.LMW14);
                if (Comp != 0)
                {
                    return Comp;
                }
                Comp = this.LMW15.CompareTo(Other.LMW15);
                if (Comp != 0)
                {
                    return Comp;
                }
                Comp = this.LMW16.CompareTo(Other.LMW16);
                if (Comp != 0)
                {
                    return Comp;
                }
                Comp = this.LMW17.CompareTo(Other.LMW17);
                if (Comp != 0)
                {
                    return Comp;
                }
                Comp = this.LMW18.CompareTo(Other.LMW18);
                if (Comp != 0)
                {
                    return Comp;
                }
                Comp = this.LMW19.CompareTo(Other.LMW19);
                if (Comp != 0)
                {
                    return Comp;
                }
                Comp = this.LMW20.CompareTo(Other.LMW20);
                if (Comp != 0)
                {
                    return Comp;
                }
                Comp = this.LMW21.CompareTo(Other.LMW21);
                if (Comp != 0)
                {
                    return Comp;
                }
                Comp = this.LMW22.CompareTo(Other.LMW22);
                if (Comp != 0)
                {
                    return Comp;
                }
                Comp = this.LMW23.CompareTo(Other.LMW23);
                if (Comp != 0)
                {
                    return Comp;
                }
                Comp = this.LMW24.CompareTo(Other.LMW24);
                if (Comp != 0)
                {
                    return Comp;
                }
                Comp = this.LMW25.CompareTo(Other.LMW25);
                if (Comp != 0)
                {
                    return Comp;
                }
                Comp = this.LMW26.CompareTo(Other.LMW26);
                if (Comp != 0)
                {
                    return Comp;
                }
                Comp = this.LMW27.CompareTo(Other.LMW27);
                if (Comp != 0)
                {
                    return Comp;
                }
                Comp = this.LMW28.CompareTo(Other.LMW28);
                if (Comp != 0)
                {
                    return Comp;
                }
                Comp = this.LMW29.CompareTo(Other.LMW29);
                if (Comp != 0)
                {
                    return Comp;
                }
                // Reaching LCost0 means the first forty-one fields, through LMW29, are equal.
                Comp = this.LCost0.CompareTo(Other.LCost0);
                if (Comp != 0)
                {
                    return Comp;
                }
                Comp = this.LCost1.CompareTo(Other.LCost1);
                if (Comp != 0)
                {
                    return Comp;
                }
                Comp = this.LCost2.CompareTo(Other.LCost2);
                if (Comp != 0)
                {
                    return Comp;
                }
                Comp = this.LCost3.CompareTo(Other.LCost3);
                if (Comp != 0)
                {
                    return Comp;
                }
                Comp = this.LCost4.CompareTo(Other.LCost4);
                if (Comp != 0)
                {
                    return Comp;
                }
                Comp = this.LCost5.CompareTo(Other.LCost5);
                if (Comp != 0)
                {
                    return Comp;
                }
                Comp = this.LCost6.CompareTo(Other.LCost6);
                if (Comp != 0)
                {
                    return Comp;
                }
                Comp = this.LCost7.CompareTo(Other.LCost7);
                if (Comp != 0)
                {
                    return Comp;
                }
                Comp = this.LCost8.CompareTo(Other.LCost8);
                if (Comp != 0)
                {
                    return Comp;
                }
                Comp = this.LCost9.CompareTo(Other.LCost9);
                if (Comp != 0)
                {
                    return Comp;
                }
                Comp = this.LCost10.CompareTo(Other.LCost10);
                if (Comp != 0)
                {
                    return Comp;
                }
                Comp = this.LCost11.CompareTo(Other.LCost11);
                if (Comp != 0)
                {
                    return Comp;
                }
                Comp = this.LCost12.CompareTo(Other.LCost12);
                if (Comp != 0)
                {
                    return Comp;
                }
                Comp = this.LCost13.CompareTo(Other.LCost13);
                if (Comp != 0)
                {
                    return Comp;
                }
                Comp = this.LCost14.CompareTo(Other.LCost14);
                if (Comp != 0)
                {
                    return Comp;
                }
                Comp = this.LCost15.CompareTo(Other.LCost15);
                if (Comp != 0)
                {
                    return Comp;
                }
                Comp = this.LCost16.CompareTo(Other.LCost16);
                if (Comp != 0)
                {
                    return Comp;
                }
                Comp = this.LCost17.CompareTo(Other.LCost17);
                if (Comp != 0)
                {
                    return Comp;
                }
                Comp = this.LCost18.CompareTo(Other.LCost18);
                if (Comp != 0)
                {
                    return Comp;
                }
                Comp = this.LCost19.CompareTo(Other.LCost19);
                if (Comp != 0)
                {
                    return Comp;
                }
                Comp = this.LCost20.CompareTo(Other.LCost20);
                if (Comp != 0)
                {
                    return Comp;
                }
                Comp = this.LCost21.CompareTo(Other.LCost21);
                if (Comp != 0)
                {
                    return Comp;
                }
                Comp = this.LCost22.CompareTo(Other.LCost22);
                if (Comp != 0)
                {
                    return Comp;
                }
                Comp = this.LCost23.CompareTo(Other.LCost23);
                if (Comp != 0)
                {
                    return Comp;
                }
                Comp = this.LCost24.CompareTo(Other.LCost24);
                if (Comp != 0)
                {
                    return Comp;
                }
                Comp = this.LCost25.CompareTo(Other.LCost25);
                if (Comp != 0)
                {
                    return Comp;
                }
                Comp = this.LCost26.CompareTo(Other.LCost26);
                if (Comp != 0)
                {
                    return Comp;
                }
                Comp = this.LCost27.CompareTo(Other.LCost27);
                if (Comp != 0)
                {
                    return Comp;
                }
                Comp = this.LCost28.CompareTo(Other.LCost28);
                if (Comp != 0)
                {
                    return Comp;
                }
                Comp = this.LCost29.CompareTo(Other.LCost29);
                if (Comp != 0)
                {
                    return Comp;
                }
                // CurveType is compared as an int only after seventy-one equal fields.
                Comp = this.CurveType.CompareTo(Other.CurveType);
                if (Comp != 0)
                {
                    return Comp;
                }
                Comp = this.Profile.CompareTo(Other.Profile);
                if (Comp != 0)
                {
                    return Comp;
                }
                // LCostIncr0 is the seventy-fourth key, reached once CurveType and Profile also
                // match.
                Comp = this.LCostIncr0.CompareTo(Other.LCostIncr0);
                if (Comp != 0)
                {
                    return Comp;
                }
                Comp = this.LCostIncr1.CompareTo(Other.LCostIncr1);
                if (Comp != 0)
                {
                    return Comp;
                }
                Comp = this.LCostIncr2.CompareTo(Other.LCostIncr2);
                if (Comp != 0)
                {
                    return Comp;
                }
                Comp = this.LCostIncr3.CompareTo(Other.LCostIncr3);
                if (Comp != 0)
                {
                    return Comp;
                }
                Comp = this.LCostIncr4.CompareTo(Other.LCostIncr4);
                if (Comp != 0)
                {
                    return Comp;
                }
                Comp = this.LCostIncr5.CompareTo(Other.LCostIncr5);
                if (Comp != 0)
                {
                    return Comp;
                }
                Comp = this.LCostIncr6.CompareTo(Other.LCostIncr6);
                if (Comp != 0)
                {
                    return Comp;
                }
                Comp = this.LCostIncr7.CompareTo(Other.LCostIncr7);
                if (Comp != 0)
                {
                    return Comp;
                }
                Comp = this.LCostIncr8.CompareTo(Other.LCostIncr8);
                if (Comp != 0)
                {
                    return Comp;
                }
                Comp = this.LCostIncr9.CompareTo(Other.LCostIncr9);
                if (Comp != 0)
                {
                    return Comp;
                }
                Comp = this.LCostIncr10.CompareTo(Other.LCostIncr10);
                if (Comp != 0)
                {
                    return Comp;
                }
                Comp = this.LCostIncr11.CompareTo(Other.LCostIncr11);
                if (Comp != 0)
                {
                    return Comp;
                }
                Comp = this.LCostIncr12.CompareTo(Other.LCostIncr12);
                if (Comp != 0)
                {
                    return Comp;
                }
                Comp = this.LCostIncr13.CompareTo(Other.LCostIncr13);
                if (Comp != 0)
                {
                    return Comp;
                }
                Comp = this.LCostIncr14.CompareTo(Other.LCostIncr14);
                if (Comp != 0)
                {
                    return Comp;
                }
                Comp = this.LCostIncr15.CompareTo(Other.LCostIncr15);
                if (Comp != 0)
                {
                    return Comp;
                }
                Comp = this.LCostIncr16.CompareTo(Other.LCostIncr16);
                if (Comp != 0)
                {
                    return Comp;
                }
                Comp = this.LCostIncr17.CompareTo(Other.LCostIncr17);
                if (Comp != 0)
                {
                    return Comp;
                }
                Comp = this.LCostIncr18.CompareTo(Other.LCostIncr18);
                if (Comp != 0)
                {
                    return Comp;
                }
                Comp = this.LCostIncr19.CompareTo(Other.LCostIncr19);
                if (Comp != 0)
                {
                    return Comp;
                }
                Comp = this.LCostIncr20.CompareTo(Other.LCostIncr20);
                if (Comp != 0)
                {
                    return Comp;
                }
                Comp = this.LCostIncr21.CompareTo(Other.LCostIncr21);
                if (Comp != 0)
                {
                    return Comp;
                }
                Comp = this.LCostIncr22.CompareTo(Other.LCostIncr22);
                if (Comp != 0)
                {
                    return Comp;
                }
                Comp = this.LCostIncr23.CompareTo(Other.LCostIncr23);
                if (Comp != 0)
                {
                    return Comp;
                }
                Comp = this.LCostIncr24.CompareTo(Other.LCostIncr24);
                if (Comp != 0)
                {
                    return Comp;
                }
                Comp = this.LCostIncr25.CompareTo(Other.LCostIncr25);
                if (Comp != 0)
                {
                    return Comp;
                }
                Comp = this.LCostIncr26.CompareTo(Other.LCostIncr26);
                if (Comp != 0)
                {
                    return Comp;
                }
                Comp = this.LCostIncr27.CompareTo(Other.LCostIncr27);
                if (Comp != 0)
                {
                    return Comp;
                }
                Comp = this.LCostIncr28.CompareTo(Other.LCostIncr28);
                if (Comp != 0)
                {
                    return Comp;
                }
                Comp = this.LCostIncr29.CompareTo(Other.LCostIncr29);
                if (Comp != 0)
                {
                    return Comp;
                }
                // FuelCost0 is the one hundred and fourth key, after all thirty LCostIncr values
                // match.
                Comp = this.FuelCost0.CompareTo(Other.FuelCost0);
                if (Comp != 0)
                {
                    return Comp;
                }
                Comp = this.FuelCost1.CompareTo(Other.FuelCost1);
                if (Comp != 0)
                {
                    return Comp;
                }
                Comp = this.FuelCost2.CompareTo(Other.FuelCost2);
                if (Comp != 0)
                {
                    return Comp;
                }
                Comp = this.FuelCost3.CompareTo(Other.FuelCost3);
                if (Comp != 0)
                {
                    return Comp;
                }
                Comp = this.FuelCost4.CompareTo(Other.FuelCost4);
                if (Comp != 0)
                {
                    return Comp;
                }
                Comp = this.FuelCost5.CompareTo(Other.FuelCost5);
                if (Comp != 0)
                {
                    return Comp;
                }
                Comp = this.FuelCost6.CompareTo(Other.FuelCost6);
                if (Comp != 0)
                {
                    return Comp;
                }
                Comp = this.FuelCost7.CompareTo(Other.FuelCost7);
                if (Comp != 0)
                {
                    return Comp;
                }
                Comp = this.FuelCost8.CompareTo(Other.FuelCost8);
                if (Comp != 0)
                {
                    return Comp;
                }
                // The final comparison's result is returned directly. Zero here means all 113
                // public fields matched and the two instances are equal for ordering, whatever
                // their m_Version values.
                Comp = this.FuelCost9.CompareTo(Other.FuelCost9);
                return Comp;
            }
        }

    }
}
