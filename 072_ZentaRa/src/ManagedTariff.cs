/*
 * Turns the XML text held by a Tariff into typed, read-only values: twenty-nine unsigned flags, a
 * numeric and a string identifier, and four SeasonTariff objects of rates, limits, charges and
 * time-of-use periods. The constructor stores the Tariff and at once passes its Content to
 * LoadFromXML. LoadFromXML parses the text and hands only the root element's attributes to
 * LoadAttributes, which calls one small typed reader per attribute name in a fixed order. Each
 * reader writes its target only when the attribute exists and parses, so absent or malformed
 * values leave the earlier value in place. After construction nothing reloads: every property only
 * reads fields filled here, and Valid defers to the stored Tariff.
 */
using System;
using System.Globalization;
using System.Xml;

namespace ZentaRa
{
    /// <summary>
    /// Holds the parsed state for one Tariff. All state is written during construction and no
    /// public member changes it afterwards, so a new instance is needed to see changed Content.
    /// Seasons are numbered 1 to 4 in the public members but are filled from attributes with the
    /// prefixes H1, H4, H5 and H6 in that order. For seasons 2 to 4 the season number and the digit
    /// in the XML prefix therefore differ, and a maintainer adding attributes must follow the
    /// prefix, not the number.
    /// </summary>
    public class ManagedTariff
    {
        

        #region Constants
        /// <summary>
        /// The value matches the four SeasonTariff fields and the four cases in GetSeasonTariff,
        /// but no code in this class reads it. Raising it alone adds no season; the fields, the
        /// switch, the Season properties and the H-prefixed read blocks in LoadAttributes are all
        /// fixed at four and would each need a matching change.
        /// </summary>
        public const uint MaxSeasons = 4;  // Max number of different season tariff can be loaded
        #endregion

        #region members
        #region Meter Flags
        /// <summary>
        /// Various flags used during meter operation
        /// </summary>
        private uint m_NeedsToBeVerified1; //Section 1 (Page 00)
        /// <summary>
        /// Flags 2 to 29 follow the same pattern as flag 1. Each starts at 0, is written only from
        /// the attribute DirtyPageN with the same N, and is exposed unchanged by the property
        /// NTBVN. A missing attribute or text that does not parse as an unsigned 32-bit number
        /// leaves the flag at 0.
        /// </summary>
        private uint m_NeedsToBeVerified2; //Section 2
        private uint m_NeedsToBeVerified3; //Section 3
        private uint m_NeedsToBeVerified4; //Section 4
        private uint m_NeedsToBeVerified5; //Section 5
        private uint m_NeedsToBeVerified6; //Section 6
        private uint m_NeedsToBeVerified7; //Section 7
        private uint m_NeedsToBeVerified8; //Section 8
        private uint m_NeedsToBeVerified9; //Section 9
        private uint m_NeedsToBeVerified10; //Section 10
        private uint m_NeedsToBeVerified11; //Section 11
        private uint m_NeedsToBeVerified12; //Section 12
        private uint m_NeedsToBeVerified13; //Section 13
        private uint m_NeedsToBeVerified14; //Section 14
        private uint m_NeedsToBeVerified15; //Section 15
        private uint m_NeedsToBeVerified16; //Section 16
        private uint m_NeedsToBeVerified17; //Section 17
        private uint m_NeedsToBeVerified18; //Section 18
        private uint m_NeedsToBeVerified19; //Section 19
        private uint m_NeedsToBeVerified20; //Section 20
        private uint m_NeedsToBeVerified21; //Section 21
        private uint m_NeedsToBeVerified22; //Section 22
        private uint m_NeedsToBeVerified23; //Section 23
        private uint m_NeedsToBeVerified24; //Section 24
        private uint m_NeedsToBeVerified25; //Section 25
        private uint m_NeedsToBeVerified26; //Section 26
        private uint m_NeedsToBeVerified27; //Section 27
        private uint m_NeedsToBeVerified28; //Section 28
        /// <summary>
        /// The last of the flags; LoadAttributes reads exactly twenty-nine DirtyPage attributes, so
        /// adding a thirtieth section needs a field, a property and a read call added together.
        /// </summary>
        private uint m_NeedsToBeVerified29; //Section 29
        #endregion

        #region Flag Access functions

        /// <summary>
        /// Read-only views of the flags with no setters, so the values can change only inside
        /// LoadAttributes during construction. For example, an attribute DirtyPage1="5" makes NTBV1
        /// return 5, while DirtyPage1="-1" leaves it at 0 because uint.Parse rejects the value and
        /// the reader swallows the error.
        /// </summary>
        public uint NTBV1 { get { return m_NeedsToBeVerified1; } }

        public uint NTBV2 { get { return m_NeedsToBeVerified2; } }

        public uint NTBV3 { get { return m_NeedsToBeVerified3; } }

        public uint NTBV4 { get { return m_NeedsToBeVerified4; } }

        public uint NTBV5 { get { return m_NeedsToBeVerified5; } }

        public uint NTBV6 { get { return m_NeedsToBeVerified6; } }

        public uint NTBV7 { get { return m_NeedsToBeVerified7; } }

        public uint NTBV8 { get { return m_NeedsToBeVerified8; } }

        public uint NTBV9 { get { return m_NeedsToBeVerified9; } }

        public uint NTBV10 { get { return m_NeedsToBeVerified10; } }

        public uint NTBV11 { get { return m_NeedsToBeVerified11; } }

        public uint NTBV12 { get { return m_NeedsToBeVerified12; } }

        public uint NTBV13 { get { return m_NeedsToBeVerified13; } }

        public uint NTBV14 { get { return m_NeedsToBeVerified14; } }

        public uint NTBV15 { get { return m_NeedsToBeVerified15; } }

        public uint NTBV16 { get { return m_NeedsToBeVerified16; } }

        public uint NTBV17 { get { return m_NeedsToBeVerified17; } }

        public uint NTBV18 { get { return m_NeedsToBeVerified18; } }

        public uint NTBV19 { get { return m_NeedsToBeVerified19; } }

        public uint NTBV20 { get { return m_NeedsToBeVerified20; } }

        public uint NTBV21 { get { return m_NeedsToBeVerified21; } }

        public uint NTBV22 { get { return m_NeedsToBeVerified22; } }

        public uint NTBV23 { get { return m_NeedsToBeVerified23; } }

        public uint NTBV24 { get { return m_NeedsToBeVerified24; } }

        public uint NTBV25 { get { return m_NeedsToBeVerified25; } }

        public uint NTBV26 { get { return m_NeedsToBeVerified26; } }

        public uint NTBV27 { get { return m_NeedsToBeVerified27; } }

        public uint NTBV28 { get { return m_NeedsToBeVerified28; } }

        /// <summary>
        /// Pairs with DirtyPage29, the last attribute read in the flag block of LoadAttributes.
        /// </summary>
        public uint NTBV29 { get { return m_NeedsToBeVerified29; } }

        #endregion

        /// <summary>
        /// Numeric identifier read from the IID attribute with the unsigned reader. It stays 0 when
        /// that attribute is absent or does not parse as an unsigned 32-bit integer, so a stored 0
        /// cannot be told apart from a missing value.
        /// </summary>
        private uint m_IID = 0;

        public uint IID { get { return m_IID; } }

        /// <summary>
        /// String identifier from the ID attribute. Starting at empty text means ID never returns
        /// null, because the string reader assigns only non-null attribute values.
        /// </summary>
        private string m_ID = "";
        public string ID { get { return m_ID; } }

        #region Access to seasons
        /// <summary>
        /// Maps a one-based season number to its SeasonTariff. Example: 1 gives the season filled
        /// from the H1 attributes, 2 the one filled from H4, 3 from H5 and 4 from H6. The objects
        /// returned are the same instances the SeasonN properties read, so both routes see the same
        /// data.
        /// </summary>
        public SeasonTariff GetSeasonTariff(int sn)
        {
            // Any int other than 1 to 4, including 0 and negative numbers, matches no case and
            // falls through to the null return below.
            switch (sn)
            {
                case 1:
                    {
                        return m_season1;
                    }
                case 2:
                    {
                        return m_season2;
                    }
                case 3:
                    {
                        return m_season3;
                    }
                case 4:
                    {
                        return m_season4;
                    }
            }
            // Reached for every sn outside 1 to 4; no exception is thrown for an out-of-range
            // number, so callers that compute sn must check the result before use.
            return null;
        }
        #region Season 1
        /// <summary>
        /// The Season1 properties forward to m_season1 and return whatever LoadAttributes assigned
        /// there, with no checks in this class. RateUnit holds the twelve H1Unit values in order:
        /// H1Unit1 at index 0 through H1Unit12 at index 11, with 0 for any that were missing.
        /// </summary>
        public int[] Season1RateUnit
        {
            get { return m_season1.RateUnit; }
        }
        /// <summary>
        /// Limits are doubles while the paired rates are floats; the overload of
        /// LoadSingleAttributeFromXML picked by the ref argument's type decides which parser runs.
        /// Index i of Limit1 and of Rate1 both come from attributes ending in _(i+1), so the two
        /// arrays line up entry by entry.
        /// </summary>
        public double[] Season1Limit1
        {
            get { return m_season1.Limit1; }
        }
        public float[] Season1Rate1
        {
            get { return m_season1.Rate1; }
        }
        public double[] Season1Limit2
        {
            get { return m_season1.Limit2; }
        }
        public float[] Season1Rate2
        {
            get { return m_season1.Rate2; }
        }

        /// <summary>
        /// Tiers 3 to 5 repeat the same pairing: LimitN index i and RateN index i both come from
        /// the attributes H1LimitN_(i+1) and H1RateN_(i+1).
        /// </summary>
        public double[] Season1Limit3
        {
            get { return m_season1.Limit3; }
        }
        public float[] Season1Rate3
        {
            get { return m_season1.Rate3; }
        }

        public double[] Season1Limit4
        {
            get { return m_season1.Limit4; }
        }
        public float[] Season1Rate4
        {
            get { return m_season1.Rate4; }
        }

        public double[] Season1Limit5
        {
            get { return m_season1.Limit5; }
        }
        public float[] Season1Rate5
        {
            get { return m_season1.Rate5; }
        }

        /// <summary>
        /// Rate6 has no matching Limit6 property: LoadAttributes reads only H1Rate6_1 to H1Rate6_12
        /// for this tier and no limit attributes.
        /// </summary>
        public float[] Season1Rate6
        {
            get { return m_season1.Rate6; }
        }

        /// <summary>
        /// Filled from the single attribute H1TariffCharge. If that attribute is missing the value
        /// is whatever the shared local held before, which for season 1 is 0.
        /// </summary>
        public float Season1TariffCharge
        {
            get { return m_season1.TariffCharge; }
        }

        /// <summary>
        /// Filled from the attribute named H1BaseCharge, so the property name and the XML key
        /// differ.
        /// </summary>
        public float Season1DailyBaseCharge
        {
            get { return m_season1.DailyBaseCharge; }
        }
        /// <summary>
        /// BasePF is an int read with int.Parse, so "95" stores 95 while "0.95" fails to parse and
        /// is ignored; PFCharge below is a float and accepts fractions.
        /// </summary>
        public int Season1BasePF
        {
            get { return m_season1.BasePF; }
        }
        public float Season1PFCharge
        {
            get { return m_season1.PFCharge; }
        }

        /// <summary>
        /// The five time-of-use arrays share an index: entry i of DayFrom, DayTo, HourFrom, HourTo
        /// and TOUType all come from attributes with the suffix i+1, from 1 to 10.
        /// </summary>
        public int[] Season1DayFrom
        {
            get { return m_season1.DayFrom; }
        }
        public int[] Season1DayTo
        {
            get { return m_season1.DayTo; }
        }
        /// <summary>
        /// Hours are floats read with the invariant culture, so fractional values such as "7.5"
        /// parse to 7.5 on any machine.
        /// </summary>
        public float[] Season1HourFrom
        {
            get { return m_season1.HourFrom; }
        }
        public float[] Season1HourTo
        {
            get { return m_season1.HourTo; }
        }
        /// <summary>
        /// Entry i classifies the period described by the day and hour entries at the same index i.
        /// </summary>
        public int[] Season1TOUType
        {
            get { return m_season1.TOUType; }
        }
        #endregion

        #region Season 2
        /// <summary>
        /// Season 2 properties mirror Season 1 exactly but read m_season2, whose data comes from
        /// the H4-prefixed attributes, not from any H2 attributes.
        /// </summary>
        public int[] Season2RateUnit
        {
            get { return m_season2.RateUnit; }
        }
        public double[] Season2Limit1
        {
            get { return m_season2.Limit1; }
        }
        public float[] Season2Rate1
        {
            get { return m_season2.Rate1; }
        }
        public double[] Season2Limit2
        {
            get { return m_season2.Limit2; }
        }
        public float[] Season2Rate2
        {
            get { return m_season2.Rate2; }
        }

        public double[] Season2Limit3
        {
            get { return m_season2.Limit3; }
        }
        public float[] Season2Rate3
        {
            get { return m_season2.Rate3; }
        }

        public double[] Season2Limit4
        {
            get { return m_season2.Limit4; }
        }
        public float[] Season2Rate4
        {
            get { return m_season2.Rate4; }
        }

        public double[] Season2Limit5
        {
            get { return m_season2.Limit5; }
        }
        public float[] Season2Rate5
        {
            get { return m_season2.Rate5; }
        }

        public float[] Season2Rate6
        {
            get { return m_season2.Rate6; }
        }

        /// <summary>
        /// Filled from H4TariffCharge; when that attribute is missing this returns the season 1
        /// charge, because LoadAttributes reuses the same local without resetting it.
        /// </summary>
        public float Season2TariffCharge
        {
            get { return m_season2.TariffCharge; }
        }

        public float Season2DailyBaseCharge
        {
            get { return m_season2.DailyBaseCharge; }
        }
        public int Season2BasePF
        {
            get { return m_season2.BasePF; }
        }
        public float Season2PFCharge
        {
            get { return m_season2.PFCharge; }
        }

        public int[] Season2DayFrom
        {
            get { return m_season2.DayFrom; }
        }
        public int[] Season2DayTo
        {
            get { return m_season2.DayTo; }
        }
        public float[] Season2HourFrom
        {
            get { return m_season2.HourFrom; }
        }
        public float[] Season2HourTo
        {
            get { return m_season2.HourTo; }
        }
        public int[] Season2TOUType
        {
            get { return m_season2.TOUType; }
        }
        #endregion

        #region Season 3
        /// <summary>
        /// Season 3 properties read m_season3, filled from the H5-prefixed attributes.
        /// </summary>
        public int[] Season3RateUnit
        {
            get { return m_season3.RateUnit; }
        }
        public double[] Season3Limit1
        {
            get { return m_season3.Limit1; }
        }
        public float[] Season3Rate1
        {
            get { return m_season3.Rate1; }
        }
        public double[] Season3Limit2
        {
            get { return m_season3.Limit2; }
        }
        public float[] Season3Rate2
        {
            get { return m_season3.Rate2; }
        }

        public double[] Season3Limit3
        {
            get { return m_season3.Limit3; }
        }
        public float[] Season3Rate3
        {
            get { return m_season3.Rate3; }
        }

        public double[] Season3Limit4
        {
            get { return m_season3.Limit4; }
        }
        public float[] Season3Rate4
        {
            get { return m_season3.Rate4; }
        }

        public double[] Season3Limit5
        {
            get { return m_season3.Limit5; }
        }
        public float[] Season3Rate5
        {
            get { return m_season3.Rate5; }
        }

        public float[] Season3Rate6
        {
            get { return m_season3.Rate6; }
        }

        /// <summary>
        /// When H5TariffCharge is missing this inherits the value the shared local last held, from
        /// season 2 or, if that was also missing, season 1.
        /// </summary>
        public float Season3TariffCharge
        {
            get { return m_season3.TariffCharge; }
        }

        public float Season3DailyBaseCharge
        {
            get { return m_season3.DailyBaseCharge; }
        }
        public int Season3BasePF
        {
            get { return m_season3.BasePF; }
        }
        public float Season3PFCharge
        {
            get { return m_season3.PFCharge; }
        }

        public int[] Season3DayFrom
        {
            get { return m_season3.DayFrom; }
        }
        public int[] Season3DayTo
        {
            get { return m_season3.DayTo; }
        }
        public float[] Season3HourFrom
        {
            get { return m_season3.HourFrom; }
        }
        public float[] Season3HourTo
        {
            get { return m_season3.HourTo; }
        }
        public int[] Season3TOUType
        {
            get { return m_season3.TOUType; }
        }
        #endregion

        #region Season 4
        /// <summary>
        /// Season 4 properties read m_season4, filled from the H6-prefixed attributes, the last
        /// block LoadAttributes reads.
        /// </summary>
        public int[] Season4RateUnit
        {
            get { return m_season4.RateUnit; }
        }
        public double[] Season4Limit1
        {
            get { return m_season4.Limit1; }
        }
        public float[] Season4Rate1
        {
            get { return m_season4.Rate1; }
        }
        public double[] Season4Limit2
        {
            get { return m_season4.Limit2; }
        }
        public float[] Season4Rate2
        {
            get { return m_season4.Rate2; }
        }

        public double[] Season4Limit3
        {
            get { return m_season4.Limit3; }
        }
        public float[] Season4Rate3
        {
            get { return m_season4.Rate3; }
        }

        public double[] Season4Limit4
        {
            get { return m_season4.Limit4; }
        }
        public float[] Season4Rate4
        {
            get { return m_season4.Rate4; }
        }

        public double[] Season4Limit5
        {
            get { return m_season4.Limit5; }
        }
        public float[] Season4Rate5
        {
            get { return m_season4.Rate5; }
        }

        public float[] Season4Rate6
        {
            get { return m_season4.Rate6; }
        }

        /// <summary>
        /// Filled from H6TariffCharge, with the same fall-back to the most recent earlier season
        /// that had a charge.
        /// </summary>
        public float Season4TariffCharge
        {
            get { return m_season4.TariffCharge; }
        }

        public float Season4DailyBaseCharge
        {
            get { return m_season4.DailyBaseCharge; }
        }
        public int Season4BasePF
        {
            get { return m_season4.BasePF; }
        }
        public float Season4PFCharge
        {
            get { return m_season4.PFCharge; }
        }

        public int[] Season4DayFrom
        {
            get { return m_season4.DayFrom; }
        }
        public int[] Season4DayTo
        {
            get { return m_season4.DayTo; }
        }
        public float[] Season4HourFrom
        {
            get { return m_season4.HourFrom; }
        }
        public float[] Season4HourTo
        {
            get { return m_season4.HourTo; }
        }
        public int[] Season4TOUType
        {
            get { return m_season4.TOUType; }
        }
        #endregion
        #endregion

        /// <summary>
        /// The four seasons are created by field initializers, which run before the constructor
        /// body, so LoadAttributes can assign into them and GetSeasonTariff returns a non-null
        /// object for 1 to 4 even when the XML is empty or fails to parse.
        /// </summary>
        private SeasonTariff m_season1 = new SeasonTariff();
        private SeasonTariff m_season2 = new SeasonTariff();
        private SeasonTariff m_season3 = new SeasonTariff();
        private SeasonTariff m_season4 = new SeasonTariff();
        #endregion

        #region members

        #region constructor
        /// <summary>
        /// Kept only so Valid can consult it; the content is parsed once in the constructor and
        /// never read from tar again.
        /// </summary>
        private Tariff tar;
        /// <summary>
        /// Construction does all the work: the Tariff is stored first, then its Content is parsed
        /// synchronously, so the object is fully populated when the constructor returns.
        /// </summary>
        public ManagedTariff(Tariff t)
        {
            tar = t;
            // A parse failure does not surface here: LoadFromXML swallows XmlException, leaving
            // every field at its initial value, so a caller cannot tell from the constructor
            // whether any attribute was read.
            LoadFromXML(t.Content);
        }

        /// <summary>
        /// Validity comes from the wrapped Tariff, not from the XML parse; an instance whose
        /// Content failed to parse still reports true if tar.Valid is true.
        /// </summary>
        public bool Valid()
        {
            bool valid = false;

            // With no Tariff stored the method returns the initial false.
            if(tar != null)
            {
                valid = tar.Valid;
            }
            return valid;
        }

        /// <summary>
        /// Parses the whole content once and reads attributes from the document element only; child
        /// elements, text and attributes on other nodes are ignored. Every early return leaves all
        /// fields at their initial values, and nothing is partly applied, because LoadAttributes
        /// runs only after the parse has succeeded.
        /// </summary>
        void LoadFromXML(string content)
        {
            // Empty content returns before any XmlDocument is created.
            if (content.Length < 1)
                return;

            XmlDocument doc = new XmlDocument();

            try
            {
                // LoadXml throws XmlException for text that is not well-formed XML, for example an
                // unclosed tag; the catch below turns that into a silent no-op.
                doc.LoadXml(content);

                // The root element holds every value as an attribute; for input like <T IID="7"
                // ID="A"/> this is the T element and IID becomes 7.
                XmlElement root = doc.DocumentElement;
                if (root == null)
                    return;

                XmlAttributeCollection attributes = root.Attributes;
                if (attributes == null)
                    return;

                // Reached only after a successful parse. An exception other than XmlException
                // raised directly in LoadAttributes, such as an index error while building a ref
                // argument, is not caught by this handler and escapes through the constructor.
                LoadAttributes(attributes);
            }
            catch (System.Xml.XmlException)
            {
            }
        }

        /// <summary>
        /// Reads every known attribute name in a fixed order: flags, identifiers, then seasons 1 to
        /// 4. Each call either overwrites its target with a parsed value or leaves it untouched, so
        /// a missing attribute never stops the rest. Array entries start at 0 in freshly allocated
        /// arrays, but the scalar locals str, TariffCharge, BaseCharge, BasePF and PFCharge are
        /// declared once and reused, so an attribute missing in a later season leaves the value
        /// read for an earlier one.
        /// </summary>
        void LoadAttributes(XmlAttributeCollection col)
        {
            #region Meter Flags
            // Flag N comes from DirtyPageN. The unsigned reader rejects negative or fractional
            // text, so "3" stores 3 while "-3" or "3.0" keeps 0.
            LoadUIntAttributeFromXML(col, "DirtyPage1", ref m_NeedsToBeVerified1);
            LoadUIntAttributeFromXML(col, "DirtyPage2", ref m_NeedsToBeVerified2);
            LoadUIntAttributeFromXML(col, "DirtyPage3", ref m_NeedsToBeVerified3);
            LoadUIntAttributeFromXML(col, "DirtyPage4", ref m_NeedsToBeVerified4);
            LoadUIntAttributeFromXML(col, "DirtyPage5", ref m_NeedsToBeVerified5);
            LoadUIntAttributeFromXML(col, "DirtyPage6", ref m_NeedsToBeVerified6);
            LoadUIntAttributeFromXML(col, "DirtyPage7", ref m_NeedsToBeVerified7);
            LoadUIntAttributeFromXML(col, "DirtyPage8", ref m_NeedsToBeVerified8);
            LoadUIntAttributeFromXML(col, "DirtyPage9", ref m_NeedsToBeVerified9);
            LoadUIntAttributeFromXML(col, "DirtyPage10", ref m_NeedsToBeVerified10);
            LoadUIntAttributeFromXML(col, "DirtyPage11", ref m_NeedsToBeVerified11);
            LoadUIntAttributeFromXML(col, "DirtyPage12", ref m_NeedsToBeVerified12);
            LoadUIntAttributeFromXML(col, "DirtyPage13", ref m_NeedsToBeVerified13);
            LoadUIntAttributeFromXML(col, "DirtyPage14", ref m_NeedsToBeVerified14);
            LoadUIntAttributeFromXML(col, "DirtyPage15", ref m_NeedsToBeVerified15);
            LoadUIntAttributeFromXML(col, "DirtyPage16", ref m_NeedsToBeVerified16);
            LoadUIntAttributeFromXML(col, "DirtyPage17", ref m_NeedsToBeVerified17);
            LoadUIntAttributeFromXML(col, "DirtyPage18", ref m_NeedsToBeVerified18);
            LoadUIntAttributeFromXML(col, "DirtyPage19", ref m_NeedsToBeVerified19);
            LoadUIntAttributeFromXML(col, "DirtyPage20", ref m_NeedsToBeVerified20);
            LoadUIntAttributeFromXML(col, "DirtyPage21", ref m_NeedsToBeVerified21);
            LoadUIntAttributeFromXML(col, "DirtyPage22", ref m_NeedsToBeVerified22);
            LoadUIntAttributeFromXML(col, "DirtyPage23", ref m_NeedsToBeVerified23);
            LoadUIntAttributeFromXML(col, "DirtyPage24", ref m_NeedsToBeVerified24);
            LoadUIntAttributeFromXML(col, "DirtyPage25", ref m_NeedsToBeVerified25);
            LoadUIntAttributeFromXML(col, "DirtyPage26", ref m_NeedsToBeVerified26);
            LoadUIntAttributeFromXML(col, "DirtyPage27", ref m_NeedsToBeVerified27);
            LoadUIntAttributeFromXML(col, "DirtyPage28", ref m_NeedsToBeVerified28);
            LoadUIntAttributeFromXML(col, "DirtyPage29", ref m_NeedsToBeVerified29);
            #endregion

            #region ID
            // IID and ID are independent: a bad IID value does not stop ID from loading, because
            // each reader has its own try block.
            LoadUIntAttributeFromXML(col, "IID", ref m_IID);
            LoadStringAttributeFromXML(col, "ID", ref m_ID);
            #endregion

            #region Season 1
            // str is shared by all twelve type-string reads across the four seasons and never
            // reset. If H1Type2 is missing, UserTypeDefined2 receives the H1Type1 text still held
            // in str; if H1Type1 is missing too, the empty initial value is stored.
            string str = "";
            LoadStringAttributeFromXML(col, "H1Type1", ref str);
            m_season1.UserTypeDefined1 = str;
            LoadStringAttributeFromXML(col, "H1Type2", ref str);
            m_season1.UserTypeDefined2 = str;
            LoadStringAttributeFromXML(col, "H1Type3", ref str);
            m_season1.UserTypeDefined3 = str;

            // New arrays are zero-filled, so any H1UnitN attribute that is missing or unparsable
            // leaves 0 at index N-1. Indices 0 to 11 require SeasonTariff.MaxItems to be at least
            // 12; a smaller value throws IndexOutOfRangeException while the ref argument is
            // evaluated, outside the readers' try blocks.
            int[] units = new int[SeasonTariff.MaxItems];
            // Units use the int reader: "2" stores 2, while "2.0" or text is rejected and leaves
            // 0.
            LoadAttributeFromXML(col, "H1Unit1", ref units[0]);
            LoadAttributeFromXML(col, "H1Unit2", ref units[1]);
            LoadAttributeFromXML(col, "H1Unit3", ref units[2]);
            LoadAttributeFromXML(col, "H1Unit4", ref units[3]);
            LoadAttributeFromXML(col, "H1Unit5", ref units[4]);
            LoadAttributeFromXML(col, "H1Unit6", ref units[5]);
            LoadAttributeFromXML(col, "H1Unit7", ref units[6]);
            LoadAttributeFromXML(col, "H1Unit8", ref units[7]);
            LoadAttributeFromXML(col, "H1Unit9", ref units[8]);
            LoadAttributeFromXML(col, "H1Unit10", ref units[9]);
            LoadAttributeFromXML(col, "H1Unit11", ref units[10]);
            LoadAttributeFromXML(col, "H1Unit12", ref units[11]);
            // Assigned only after all twelve entries are read, so the season receives the finished
            // array.
            m_season1.RateUnit = units;

            // limit1 and rate1 are reused for all tiers of every season; the names keep the 1 even
            // when holding tier 2 to 6 data. Each tier allocates fresh arrays before reading, so
            // one tier's values never land in another tier's array.
            double[] limit1 = new double[SeasonTariff.MaxItems];
            float[] rate1 = new float[SeasonTariff.MaxItems];
            // Limits go through the double overload and are parsed with the invariant culture:
            // "1500.5" yields 1500.5 regardless of the machine's regional settings.
            LoadSingleAttributeFromXML(col, "H1Limit1_1", ref limit1[0]);
            LoadSingleAttributeFromXML(col, "H1Limit1_2", ref limit1[1]);
            LoadSingleAttributeFromXML(col, "H1Limit1_3", ref limit1[2]);
            LoadSingleAttributeFromXML(col, "H1Limit1_4", ref limit1[3]);
            LoadSingleAttributeFromXML(col, "H1Limit1_5", ref limit1[4]);
            LoadSingleAttributeFromXML(col, "H1Limit1_6", ref limit1[5]);
            LoadSingleAttributeFromXML(col, "H1Limit1_7", ref limit1[6]);
            LoadSingleAttributeFromXML(col, "H1Limit1_8", ref limit1[7]);
            LoadSingleAttributeFromXML(col, "H1Limit1_9", ref limit1[8]);
            LoadSingleAttributeFromXML(col, "H1Limit1_10", ref limit1[9]);
            LoadSingleAttributeFromXML(col, "H1Limit1_11", ref limit1[10]);
            LoadSingleAttributeFromXML(col, "H1Limit1_12", ref limit1[11]);
            // Rates for the same tier go through the float overload; H1Rate1_k fills index k-1,
            // matching H1Limit1_k at the same index.
            LoadSingleAttributeFromXML(col, "H1Rate1_1", ref rate1[0]);
            LoadSingleAttributeFromXML(col, "H1Rate1_2", ref rate1[1]);
            LoadSingleAttributeFromXML(col, "H1Rate1_3", ref rate1[2]);
            LoadSingleAttributeFromXML(col, "H1Rate1_4", ref rate1[3]);
            LoadSingleAttributeFromXML(col, "H1Rate1_5", ref rate1[4]);
            LoadSingleAttributeFromXML(col, "H1Rate1_6", ref rate1[5]);
            LoadSingleAttributeFromXML(col, "H1Rate1_7", ref rate1[6]);
            LoadSingleAttributeFromXML(col, "H1Rate1_8", ref rate1[7]);
            LoadSingleAttributeFromXML(col, "H1Rate1_9", ref rate1[8]);
            LoadSingleAttributeFromXML(col, "H1Rate1_10", ref rate1[9]);
            LoadSingleAttributeFromXML(col, "H1Rate1_11", ref rate1[10]);
            LoadSingleAttributeFromXML(col, "H1Rate1_12", ref rate1[11]);
            // Limit and rate of a tier are assigned together after both arrays are complete.
            m_season1.Limit1 = limit1;
            m_season1.Rate1 = rate1;

            // Second tier: new arrays again, then H1Limit2_k and H1Rate2_k fill index k-1.
            limit1 = new double[SeasonTariff.MaxItems];
            rate1 = new float[SeasonTariff.MaxItems];
            LoadSingleAttributeFromXML(col, "H1Limit2_1", ref limit1[0]);
            LoadSingleAttributeFromXML(col, "H1Limit2_2", ref limit1[1]);
            LoadSingleAttributeFromXML(col, "H1Limit2_3", ref limit1[2]);
            LoadSingleAttributeFromXML(col, "H1Limit2_4", ref limit1[3]);
            LoadSingleAttributeFromXML(col, "H1Limit2_5", ref limit1[4]);
            LoadSingleAttributeFromXML(col, "H1Limit2_6", ref limit1[5]);
            LoadSingleAttributeFromXML(col, "H1Limit2_7", ref limit1[6]);
            LoadSingleAttributeFromXML(col, "H1Limit2_8", ref limit1[7]);
            LoadSingleAttributeFromXML(col, "H1Limit2_9", ref limit1[8]);
            LoadSingleAttributeFromXML(col, "H1Limit2_10", ref limit1[9]);
            LoadSingleAttributeFromXML(col, "H1Limit2_11", ref limit1[10]);
            LoadSingleAttributeFromXML(col, "H1Limit2_12", ref limit1[11]);
            LoadSingleAttributeFromXML(col, "H1Rate2_1", ref rate1[0]);
            LoadSingleAttributeFromXML(col, "H1Rate2_2", ref rate1[1]);
            LoadSingleAttributeFromXML(col, "H1Rate2_3", ref rate1[2]);
            LoadSingleAttributeFromXML(col, "H1Rate2_4", ref rate1[3]);
            LoadSingleAttributeFromXML(col, "H1Rate2_5", ref rate1[4]);
            LoadSingleAttributeFromXML(col, "H1Rate2_6", ref rate1[5]);
            LoadSingleAttributeFromXML(col, "H1Rate2_7", ref rate1[6]);
            LoadSingleAttributeFromXML(col, "H1Rate2_8", ref rate1[7]);
            LoadSingleAttributeFromXML(col, "H1Rate2_9", ref rate1[8]);
            LoadSingleAttributeFromXML(col, "H1Rate2_10", ref rate1[9]);
            LoadSingleAttributeFromXML(col, "H1Rate2_11", ref rate1[10]);
            LoadSingleAttributeFromXML(col, "H1Rate2_12", ref rate1[11]);
            m_season1.Limit2 = limit1;
            m_season1.Rate2 = rate1;

            // Third tier, same layout with the Limit3 and Rate3 keys.
            limit1 = new double[SeasonTariff.MaxItems];
            rate1 = new float[SeasonTariff.MaxItems];
            LoadSingleAttributeFromXML(col, "H1Limit3_1", ref limit1[0]);
            LoadSingleAttributeFromXML(col, "H1Limit3_2", ref limit1[1]);
            LoadSingleAttributeFromXML(col, "H1Limit3_3", ref limit1[2]);
            LoadSingleAttributeFromXML(col, "H1Limit3_4", ref limit1[3]);
            LoadSingleAttributeFromXML(col, "H1Limit3_5", ref limit1[4]);
            LoadSingleAttributeFromXML(col, "H1Limit3_6", ref limit1[5]);
            LoadSingleAttributeFromXML(col, "H1Limit3_7", ref limit1[6]);
            LoadSingleAttributeFromXML(col, "H1Limit3_8", ref limit1[7]);
            LoadSingleAttributeFromXML(col, "H1Limit3_9", ref limit1[8]);
            LoadSingleAttributeFromXML(col, "H1Limit3_10", ref limit1[9]);
            LoadSingleAttributeFromXML(col, "H1Limit3_11", ref limit1[10]);
            LoadSingleAttributeFromXML(col, "H1Limit3_12", ref limit1[11]);
            LoadSingleAttributeFromXML(col, "H1Rate3_1", ref rate1[0]);
            LoadSingleAttributeFromXML(col, "H1Rate3_2", ref rate1[1]);
            LoadSingleAttributeFromXML(col, "H1Rate3_3", ref rate1[2]);
            LoadSingleAttributeFromXML(col, "H1Rate3_4", ref rate1[3]);
            LoadSingleAttributeFromXML(col, "H1Rate3_5", ref rate1[4]);
            LoadSingleAttributeFromXML(col, "H1Rate3_6", ref rate1[5]);
            LoadSingleAttributeFromXML(col, "H1Rate3_7", ref rate1[6]);
            LoadSingleAttributeFromXML(col, "H1Rate3_8", ref rate1[7]);
            LoadSingleAttributeFromXML(col, "H1Rate3_9", ref rate1[8]);
            LoadSingleAttributeFromXML(col, "H1Rate3_10", ref rate1[9]);
            LoadSingleAttributeFromXML(col, "H1Rate3_11", ref rate1[10]);
            LoadSingleAttributeFromXML(col, "H1Rate3_12", ref rate1[11]);
            m_season1.Limit3 = limit1;
            m_season1.Rate3 = rate1;

            // Fourth tier, same layout with the Limit4 and Rate4 keys.
            limit1 = new double[SeasonTariff.MaxItems];
            rate1 = new float[SeasonTariff.MaxItems];
            LoadSingleAttributeFromXML(col, "H1Limit4_1", ref limit1[0]);
            LoadSingleAttributeFromXML(col, "H1Limit4_2", ref limit1[1]);
            LoadSingleAttributeFromXML(col, "H1Limit4_3", ref limit1[2]);
            LoadSingleAttributeFromXML(col, "H1Limit4_4", ref limit1[3]);
            LoadSingleAttributeFromXML(col, "H1Limit4_5", ref limit1[4]);
            LoadSingleAttributeFromXML(col, "H1Limit4_6", ref limit1[5]);
            LoadSingleAttributeFromXML(col, "H1Limit4_7", ref limit1[6]);
            LoadSingleAttributeFromXML(col, "H1Limit4_8", ref limit1[7]);
            LoadSingleAttributeFromXML(col, "H1Limit4_9", ref limit1[8]);
            LoadSingleAttributeFromXML(col, "H1Limit4_10", ref limit1[9]);
            LoadSingleAttributeFromXML(col, "H1Limit4_11", ref limit1[10]);
            LoadSingleAttributeFromXML(col, "H1Limit4_12", ref limit1[11]);
            LoadSingleAttributeFromXML(col, "H1Rate4_1", ref rate1[0]);
            LoadSingleAttributeFromXML(col, "H1Rate4_2", ref rate1[1]);
            LoadSingleAttributeFromXML(col, "H1Rate4_3", ref rate1[2]);
            LoadSingleAttributeFromXML(col, "H1Rate4_4", ref rate1[3]);
            LoadSingleAttributeFromXML(col, "H1Rate4_5", ref rate1[4]);
            LoadSingleAttributeFromXML(col, "H1Rate4_6", ref rate1[5]);
            LoadSingleAttributeFromXML(col, "H1Rate4_7", ref rate1[6]);
            LoadSingleAttributeFromXML(col, "H1Rate4_8", ref rate1[7]);
            LoadSingleAttributeFromXML(col, "H1Rate4_9", ref rate1[8]);
            LoadSingleAttributeFromXML(col, "H1Rate4_10", ref rate1[9]);
            LoadSingleAttributeFromXML(col, "H1Rate4_11", ref rate1[10]);
            LoadSingleAttributeFromXML(col, "H1Rate4_12", ref rate1[11]);
            m_season1.Limit4 = limit1;
            m_season1.Rate4 = rate1;

            // Fifth tier, the last one that has limits.
            limit1 = new double[SeasonTariff.MaxItems];
            rate1 = new float[SeasonTariff.MaxItems];
            LoadSingleAttributeFromXML(col, "H1Limit5_1", ref limit1[0]);
            LoadSingleAttributeFromXML(col, "H1Limit5_2", ref limit1[1]);
            LoadSingleAttributeFromXML(col, "H1Limit5_3", ref limit1[2]);
            LoadSingleAttributeFromXML(col, "H1Limit5_4", ref limit1[3]);
            LoadSingleAttributeFromXML(col, "H1Limit5_5", ref limit1[4]);
            LoadSingleAttributeFromXML(col, "H1Limit5_6", ref limit1[5]);
            LoadSingleAttributeFromXML(col, "H1Limit5_7", ref limit1[6]);
            LoadSingleAttributeFromXML(col, "H1Limit5_8", ref limit1[7]);
            LoadSingleAttributeFromXML(col, "H1Limit5_9", ref limit1[8]);
            LoadSingleAttributeFromXML(col, "H1Limit5_10", ref limit1[9]);
            LoadSingleAttributeFromXML(col, "H1Limit5_11", ref limit1[10]);
            LoadSingleAttributeFromXML(col, "H1Limit5_12", ref limit1[11]);
            LoadSingleAttributeFromXML(col, "H1Rate5_1", ref rate1[0]);
            LoadSingleAttributeFromXML(col, "H1Rate5_2", ref rate1[1]);
            LoadSingleAttributeFromXML(col, "H1Rate5_3", ref rate1[2]);
            LoadSingleAttributeFromXML(col, "H1Rate5_4", ref rate1[3]);
            LoadSingleAttributeFromXML(col, "H1Rate5_5", ref rate1[4]);
            LoadSingleAttributeFromXML(col, "H1Rate5_6", ref rate1[5]);
            LoadSingleAttributeFromXML(col, "H1Rate5_7", ref rate1[6]);
            LoadSingleAttributeFromXML(col, "H1Rate5_8", ref rate1[7]);
            LoadSingleAttributeFromXML(col, "H1Rate5_9", ref rate1[8]);
            LoadSingleAttributeFromXML(col, "H1Rate5_10", ref rate1[9]);
            LoadSingleAttributeFromXML(col, "H1Rate5_11", ref rate1[10]);
            LoadSingleAttributeFromXML(col, "H1Rate5_12", ref rate1[11]);
            m_season1.Limit5 = limit1;
            m_season1.Rate5 = rate1;

            // Sixth tier reads only rates. limit1 is not reallocated here, but it is not written
            // again until season 2 allocates a new array for it.
            rate1 = new float[SeasonTariff.MaxItems];
            LoadSingleAttributeFromXML(col, "H1Rate6_1", ref rate1[0]);
            LoadSingleAttributeFromXML(col, "H1Rate6_2", ref rate1[1]);
            LoadSingleAttributeFromXML(col, "H1Rate6_3", ref rate1[2]);
            LoadSingleAttributeFromXML(col, "H1Rate6_4", ref rate1[3]);
            LoadSingleAttributeFromXML(col, "H1Rate6_5", ref rate1[4]);
            LoadSingleAttributeFromXML(col, "H1Rate6_6", ref rate1[5]);
            LoadSingleAttributeFromXML(col, "H1Rate6_7", ref rate1[6]);
            LoadSingleAttributeFromXML(col, "H1Rate6_8", ref rate1[7]);
            LoadSingleAttributeFromXML(col, "H1Rate6_9", ref rate1[8]);
            LoadSingleAttributeFromXML(col, "H1Rate6_10", ref rate1[9]);
            LoadSingleAttributeFromXML(col, "H1Rate6_11", ref rate1[10]);
            LoadSingleAttributeFromXML(col, "H1Rate6_12", ref rate1[11]);
            m_season1.Rate6 = rate1;

            // These four locals are declared once here and reused for seasons 2 to 4 without being
            // reset. Example: with H1TariffCharge="2.5" and no H4TariffCharge attribute, season 2
            // also gets 2.5; with neither present, both get 0.
            float TariffCharge = 0.0f;
            float BaseCharge = 0.0f;
            float PFCharge = 0.0f;
            int BasePF = 0;
            LoadSingleAttributeFromXML(col, "H1TariffCharge", ref TariffCharge);
            m_season1.TariffCharge = TariffCharge;
            // DailyBaseCharge is read from the key H1BaseCharge.
            LoadSingleAttributeFromXML(col, "H1BaseCharge", ref BaseCharge);
            m_season1.DailyBaseCharge = BaseCharge;
            // BasePF goes through the int overload, so "0.95" is rejected and BasePF keeps its
            // earlier value.
            LoadAttributeFromXML(col, "H1BasePF", ref BasePF);
            m_season1.BasePF = BasePF;
            LoadSingleAttributeFromXML(col, "H1PFCharge", ref PFCharge);
            m_season1.PFCharge = PFCharge;

            // Time-of-use arrays are sized by SeasonTariff.MaxTOUItems, and indices 0 to 9 require
            // it to be at least 10. Unused entries stay 0, so a season with three periods has
            // zeros from index 3 onward.
            int[] DayFrom = new int[SeasonTariff.MaxTOUItems];
            // Days are parsed with int.Parse under the current culture and default integer style,
            // which allows surrounding white space and a leading sign: " 3 " gives 3, while "3.0"
            // is rejected and leaves 0.
            LoadAttributeFromXML(col, "H1DayFrom1", ref DayFrom[0]);
            LoadAttributeFromXML(col, "H1DayFrom2", ref DayFrom[1]);
            LoadAttributeFromXML(col, "H1DayFrom3", ref DayFrom[2]);
            LoadAttributeFromXML(col, "H1DayFrom4", ref DayFrom[3]);
            LoadAttributeFromXML(col, "H1DayFrom5", ref DayFrom[4]);
            LoadAttributeFromXML(col, "H1DayFrom6", ref DayFrom[5]);
            LoadAttributeFromXML(col, "H1DayFrom7", ref DayFrom[6]);
            LoadAttributeFromXML(col, "H1DayFrom8", ref DayFrom[7]);
            LoadAttributeFromXML(col, "H1DayFrom9", ref DayFrom[8]);
            LoadAttributeFromXML(col, "H1DayFrom10", ref DayFrom[9]);
            m_season1.DayFrom = DayFrom;

            int[] DayTo = new int[SeasonTariff.MaxTOUItems];
            LoadAttributeFromXML(col, "H1DayTo1", ref DayTo[0]);
            LoadAttributeFromXML(col, "H1DayTo2", ref DayTo[1]);
            LoadAttributeFromXML(col, "H1DayTo3", ref DayTo[2]);
            LoadAttributeFromXML(col, "H1DayTo4", ref DayTo[3]);
            LoadAttributeFromXML(col, "H1DayTo5", ref DayTo[4]);
            LoadAttributeFromXML(col, "H1DayTo6", ref DayTo[5]);
            LoadAttributeFromXML(col, "H1DayTo7", ref DayTo[6]);
            LoadAttributeFromXML(col, "H1DayTo8", ref DayTo[7]);
            LoadAttributeFromXML(col, "H1DayTo9", ref DayTo[8]);
            LoadAttributeFromXML(col, "H1DayTo10", ref DayTo[9]);
            m_season1.DayTo = DayTo;

            // Hour boundaries are floats parsed with the invariant culture, so "13.25" gives 13.25
            // on every machine.
            float[] HourFrom = new float[SeasonTariff.MaxTOUItems];
            LoadSingleAttributeFromXML(col, "H1HourFrom1", ref HourFrom[0]);
            LoadSingleAttributeFromXML(col, "H1HourFrom2", ref HourFrom[1]);
            LoadSingleAttributeFromXML(col, "H1HourFrom3", ref HourFrom[2]);
            LoadSingleAttributeFromXML(col, "H1HourFrom4", ref HourFrom[3]);
            LoadSingleAttributeFromXML(col, "H1HourFrom5", ref HourFrom[4]);
            LoadSingleAttributeFromXML(col, "H1HourFrom6", ref HourFrom[5]);
            LoadSingleAttributeFromXML(col, "H1HourFrom7", ref HourFrom[6]);
            LoadSingleAttributeFromXML(col, "H1HourFrom8", ref HourFrom[7]);
            LoadSingleAttributeFromXML(col, "H1HourFrom9", ref HourFrom[8]);
            LoadSingleAttributeFromXML(col, "H1HourFrom10", ref HourFrom[9]);
            m_season1.HourFrom = HourFrom;

            float[] HourTo = new float[SeasonTariff.MaxTOUItems];
            LoadSingleAttributeFromXML(col, "H1HourTo1", ref HourTo[0]);
            LoadSingleAttributeFromXML(col, "H1HourTo2", ref HourTo[1]);
            LoadSingleAttributeFromXML(col, "H1HourTo3", ref HourTo[2]);
            LoadSingleAttributeFromXML(col, "H1HourTo4", ref HourTo[3]);
            LoadSingleAttributeFromXML(col, "H1HourTo5", ref HourTo[4]);
            LoadSingleAttributeFromXML(col, "H1HourTo6", ref HourTo[5]);
            LoadSingleAttributeFromXML(col, "H1HourTo7", ref HourTo[6]);
            LoadSingleAttributeFromXML(col, "H1HourTo8", ref HourTo[7]);
            LoadSingleAttributeFromXML(col, "H1HourTo9", ref HourTo[8]);
            LoadSingleAttributeFromXML(col, "H1HourTo10", ref HourTo[9]);
            m_season1.HourTo = HourTo;

            // TOUType entry i pairs with the day and hour entries at the same index i.
            int[] TouType = new int[SeasonTariff.MaxTOUItems];
            LoadAttributeFromXML(col, "H1TOUType1", ref TouType[0]);
            LoadAttributeFromXML(col, "H1TOUType2", ref TouType[1]);
            LoadAttributeFromXML(col, "H1TOUType3", ref TouType[2]);
            LoadAttributeFromXML(col, "H1TOUType4", ref TouType[3]);
            LoadAttributeFromXML(col, "H1TOUType5", ref TouType[4]);
            LoadAttributeFromXML(col, "H1TOUType6", ref TouType[5]);
            LoadAttributeFromXML(col, "H1TOUType7", ref TouType[6]);
            LoadAttributeFromXML(col, "H1TOUType8", ref TouType[7]);
            LoadAttributeFromXML(col, "H1TOUType9", ref TouType[8]);
            LoadAttributeFromXML(col, "H1TOUType10", ref TouType[9]);
            m_season1.TOUType = TouType;
            #endregion

            #region Season 2
            // Season 2 reuses str, so a missing H4TypeN falls back to the value left by the last
            // type read, not to empty text. Example: if no H4Type attributes exist, all three user
            // types get whatever the last Season 1 type read left in str.
            LoadStringAttributeFromXML(col, "H4Type1", ref str);
            m_season2.UserTypeDefined1 = str;
            LoadStringAttributeFromXML(col, "H4Type2", ref str);
            m_season2.UserTypeDefined2 = str;
            LoadStringAttributeFromXML(col, "H4Type3", ref str);
            m_season2.UserTypeDefined3 = str;

            // units is reallocated so season 2 does not share season 1's RateUnit array.
            units = new int[SeasonTariff.MaxItems];
            LoadAttributeFromXML(col, "H4Unit1", ref units[0]);
            LoadAttributeFromXML(col, "H4Unit2", ref units[1]);
            LoadAttributeFromXML(col, "H4Unit3", ref units[2]);
            LoadAttributeFromXML(col, "H4Unit4", ref units[3]);
            LoadAttributeFromXML(col, "H4Unit5", ref units[4]);
            LoadAttributeFromXML(col, "H4Unit6", ref units[5]);
            LoadAttributeFromXML(col, "H4Unit7", ref units[6]);
            LoadAttributeFromXML(col, "H4Unit8", ref units[7]);
            LoadAttributeFromXML(col, "H4Unit9", ref units[8]);
            LoadAttributeFromXML(col, "H4Unit10", ref units[9]);
            LoadAttributeFromXML(col, "H4Unit11", ref units[10]);
            LoadAttributeFromXML(col, "H4Unit12", ref units[11]);
            m_season2.RateUnit = units;

            // Season 2 tiers follow the Season 1 pattern with the H4 prefix, each allocating new
            // arrays first.
            limit1 = new double[SeasonTariff.MaxItems];
            rate1 = new float[SeasonTariff.MaxItems];
            LoadSingleAttributeFromXML(col, "H4Limit1_1", ref limit1[0]);
            LoadSingleAttributeFromXML(col, "H4Limit1_2", ref limit1[1]);
            LoadSingleAttributeFromXML(col, "H4Limit1_3", ref limit1[2]);
            LoadSingleAttributeFromXML(col, "H4Limit1_4", ref limit1[3]);
            LoadSingleAttributeFromXML(col, "H4Limit1_5", ref limit1[4]);
            LoadSingleAttributeFromXML(col, "H4Limit1_6", ref limit1[5]);
            LoadSingleAttributeFromXML(col, "H4Limit1_7", ref limit1[6]);
            LoadSingleAttributeFromXML(col, "H4Limit1_8", ref limit1[7]);
            LoadSingleAttributeFromXML(col, "H4Limit1_9", ref limit1[8]);
            LoadSingleAttributeFromXML(col, "H4Limit1_10", ref limit1[9]);
            LoadSingleAttributeFromXML(col, "H4Limit1_11", ref limit1[10]);
            LoadSingleAttributeFromXML(col, "H4Limit1_12", ref limit1[11]);
            LoadSingleAttributeFromXML(col, "H4Rate1_1", ref rate1[0]);
            LoadSingleAttributeFromXML(col, "H4Rate1_2", ref rate1[1]);
            LoadSingleAttributeFromXML(col, "H4Rate1_3", ref rate1[2]);
            LoadSingleAttributeFromXML(col, "H4Rate1_4", ref rate1[3]);
            LoadSingleAttributeFromXML(col, "H4Rate1_5", ref rate1[4]);
            LoadSingleAttributeFromXML(col, "H4Rate1_6", ref rate1[5]);
            LoadSingleAttributeFromXML(col, "H4Rate1_7", ref rate1[6]);
            LoadSingleAttributeFromXML(col, "H4Rate1_8", ref rate1[7]);
            LoadSingleAttributeFromXML(col, "H4Rate1_9", ref rate1[8]);
            LoadSingleAttributeFromXML(col, "H4Rate1_10", ref rate1[9]);
            LoadSingleAttributeFromXML(col, "H4Rate1_11", ref rate1[10]);
            LoadSingleAttributeFromXML(col, "H4Rate1_12", ref rate1[11]);
            m_season2.Limit1 = limit1;
            m_season2.Rate1 = rate1;

            limit1 = new double[SeasonTariff.MaxItems];
            rate1 = new float[SeasonTariff.MaxItems];
            LoadSingleAttributeFromXML(col, "H4Limit2_1", ref limit1[0]);
            LoadSingleAttributeFromXML(col, "H4Limit2_2", ref limit1[1]);
            LoadSingleAttributeFromXML(col, "H4Limit2_3", ref limit1[2]);
            LoadSingleAttributeFromXML(col, "H4Limit2_4", ref limit1[3]);
            LoadSingleAttributeFromXML(col, "H4Limit2_5", ref limit1[4]);
            LoadSingleAttributeFromXML(col, "H4Limit2_6", ref limit1[5]);
            LoadSingleAttributeFromXML(col, "H4Limit2_7", ref limit1[6]);
            LoadSingleAttributeFromXML(col, "H4Limit2_8", ref limit1[7]);
            LoadSingleAttributeFromXML(col, "H4Limit2_9", ref limit1[8]);
            LoadSingleAttributeFromXML(col, "H4Limit2_10", ref limit1[9]);
            LoadSingleAttributeFromXML(col, "H4Limit2_11", ref limit1[10]);
            LoadSingleAttributeFromXML(col, "H4Limit2_12", ref limit1[11]);
            LoadSingleAttributeFromXML(col, "H4Rate2_1", ref rate1[0]);
            LoadSingleAttributeFromXML(col, "H4Rate2_2", ref rate1[1]);
            LoadSingleAttributeFromXML(col, "H4Rate2_3", ref rate1[2]);
            LoadSingleAttributeFromXML(col, "H4Rate2_4", ref rate1[3]);
            LoadSingleAttributeFromXML(col, "H4Rate2_5", ref rate1[4]);
            LoadSingleAttributeFromXML(col, "H4Rate2_6", ref rate1[5]);
            LoadSingleAttributeFromXML(col, "H4Rate2_7", ref rate1[6]);
            LoadSingleAttributeFromXML(col, "H4Rate2_8", ref rate1[7]);
            LoadSingleAttributeFromXML(col, "H4Rate2_9", ref rate1[8]);
            LoadSingleAttributeFromXML(col, "H4Rate2_10", ref rate1[9]);
            LoadSingleAttributeFromXML(col, "H4Rate2_11", ref rate1[10]);
            LoadSingleAttributeFromXML(col, "H4Rate2_12", ref rate1[11]);
            m_season2.Limit2 = limit1;
            m_season2.Rate2 = rate1;

            limit1 = new double[SeasonTariff.MaxItems];
            rate1 = new float[SeasonTariff.MaxItems];
            LoadSingleAttributeFromXML(col, "H4Limit3_1", ref limit1[0]);
            LoadSingleAttributeFromXML(col, "H4Limit3_2", ref limit1[1]);
            LoadSingleAttributeFromXML(col, "H4Limit3_3", ref limit1[2]);
            LoadSingleAttributeFromXML(col, "H4Limit3_4", ref limit1[3]);
            LoadSingleAttributeFromXML(col, "H4Limit3_5", ref limit1[4]);
            LoadSingleAttributeFromXML(col, "H4Limit3_6", ref limit1[5]);
            LoadSingleAttributeFromXML(col, "H4Limit3_7", ref limit1[6]);
            LoadSingleAttributeFromXML(col, "H4Limit3_8", ref limit1[7]);
            LoadSingleAttributeFromXML(col, "H4Limit3_9", ref limit1[8]);
            LoadSingleAttributeFromXML(col, "H4Limit3_10", ref limit1[9]);
            LoadSingleAttributeFromXML(col, "H4Limit3_11", ref limit1[10]);
            LoadSingleAttributeFromXML(col, "H4Limit3_12", ref limit1[11]);
            LoadSingleAttributeFromXML(col, "H4Rate3_1", ref rate1[0]);
            LoadSingleAttributeFromXML(col, "H4Rate3_2", ref rate1[1]);
            LoadSingleAttributeFromXML(col, "H4Rate3_3", ref rate1[2]);
            LoadSingleAttributeFromXML(col, "H4Rate3_4", ref rate1[3]);
            LoadSingleAttributeFromXML(col, "H4Rate3_5", ref rate1[4]);
            LoadSingleAttributeFromXML(col, "H4Rate3_6", ref rate1[5]);
            LoadSingleAttributeFromXML(col, "H4Rate3_7", ref rate1[6]);
            LoadSingleAttributeFromXML(col, "H4Rate3_8", ref rate1[7]);
            LoadSingleAttributeFromXML(col, "H4Rate3_9", ref rate1[8]);
            LoadSingleAttributeFromXML(col, "H4Rate3_10", ref rate1[9]);
            LoadSingleAttributeFromXML(col, "H4Rate3_11", ref rate1[10]);
            LoadSingleAttributeFromXML(col, "H4Rate3_12", ref rate1[11]);
            m_season2.Limit3 = limit1;
            m_season2.Rate3 = rate1;

            limit1 = new double[SeasonTariff.MaxItems];
            rate1 = new float[SeasonTariff.MaxItems];
            LoadSingleAttributeFromXML(col, "H4Limit4_1", ref limit1[0]);
            LoadSingleAttributeFromXML(col, "H4Limit4_2", ref limit1[1]);
            LoadSingleAttributeFromXML(col, "H4Limit4_3", ref limit1[2]);
            LoadSingleAttributeFromXML(col, "H4Limit4_4", ref limit1[3]);
            LoadSingleAttributeFromXML(col, "H4Limit4_5", ref limit1[4]);
            LoadSingleAttributeFromXML(col, "H4Limit4_6", ref limit1[5]);
            LoadSingleAttributeFromXML(col, "H4Limit4_7", ref limit1[6]);
            LoadSingleAttributeFromXML(col, "H4Limit4_8", ref limit1[7]);
            LoadSingleAttributeFromXML(col, "H4Limit4_9", ref limit1[8]);
            LoadSingleAttributeFromXML(col, "H4Limit4_10", ref limit1[9]);
            LoadSingleAttributeFromXML(col, "H4Limit4_11", ref limit1[10]);
            LoadSingleAttributeFromXML(col, "H4Limit4_12", ref limit1[11]);
            LoadSingleAttributeFromXML(col, "H4Rate4_1", ref rate1[0]);
            LoadSingleAttributeFromXML(col, "H4Rate4_2", ref rate1[1]);
            LoadSingleAttributeFromXML(col, "H4Rate4_3", ref rate1[2]);
            LoadSingleAttributeFromXML(col, "H4Rate4_4", ref rate1[3]);
            LoadSingleAttributeFromXML(col, "H4Rate4_5", ref rate1[4]);
            LoadSingleAttributeFromXML(col, "H4Rate4_6", ref rate1[5]);
            LoadSingleAttributeFromXML(col, "H4Rate4_7", ref rate1[6]);
            LoadSingleAttributeFromXML(col, "H4Rate4_8", ref rate1[7]);
            LoadSingleAttributeFromXML(col, "H4Rate4_9", ref rate1[8]);
            LoadSingleAttributeFromXML(col, "H4Rate4_10", ref rate1[9]);
            LoadSingleAttributeFromXML(col, "H4Rate4_11", ref rate1[10]);
            LoadSingleAttributeFromXML(col, "H4Rate4_12", ref rate1[11]);
            m_season2.Limit4 = limit1;
            m_season2.Rate4 = rate1;

            limit1 = new double[SeasonTariff.MaxItems];
            rate1 = new float[SeasonTariff.MaxItems];
            LoadSingleAttributeFromXML(col, "H4Limit5_1", ref limit1[0]);
            LoadSingleAttributeFromXML(col, "H4Limit5_2", ref limit1[1]);
            LoadSingleAttributeFromXML(col, "H4Limit5_3", ref limit1[2]);
            LoadSingleAttributeFromXML(col, "H4Limit5_4", ref limit1[3]);
            LoadSingleAttributeFromXML(col, "H4Limit5_5", ref limit1[4]);
            LoadSingleAttributeFromXML(col, "H4Limit5_6", ref limit1[5]);
            LoadSingleAttributeFromXML(col, "H4Limit5_7", ref limit1[6]);
            LoadSingleAttributeFromXML(col, "H4Limit5_8", ref limit1[7]);
            LoadSingleAttributeFromXML(col, "H4Limit5_9", ref limit1[8]);
            LoadSingleAttributeFromXML(col, "H4Limit5_10", ref limit1[9]);
            LoadSingleAttributeFromXML(col, "H4Limit5_11", ref limit1[10]);
            LoadSingleAttributeFromXML(col, "H4Limit5_12", ref limit1[11]);
            LoadSingleAttributeFromXML(col, "H4Rate5_1", ref rate1[0]);
            LoadSingleAttributeFromXML(col, "H4Rate5_2", ref rate1[1]);
            LoadSingleAttributeFromXML(col, "H4Rate5_3", ref rate1[2]);
            LoadSingleAttributeFromXML(col, "H4Rate5_4", ref rate1[3]);
            LoadSingleAttributeFromXML(col, "H4Rate5_5", ref rate1[4]);
            LoadSingleAttributeFromXML(col, "H4Rate5_6", ref rate1[5]);
            LoadSingleAttributeFromXML(col, "H4Rate5_7", ref rate1[6]);
            LoadSingleAttributeFromXML(col, "H4Rate5_8", ref rate1[7]);
            LoadSingleAttributeFromXML(col, "H4Rate5_9", ref rate1[8]);
            LoadSingleAttributeFromXML(col, "H4Rate5_10", ref rate1[9]);
            LoadSingleAttributeFromXML(col, "H4Rate5_11", ref rate1[10]);
            LoadSingleAttributeFromXML(col, "H4Rate5_12", ref rate1[11]);
            m_season2.Limit5 = limit1;
            m_season2.Rate5 = rate1;

            // Season 2 sixth tier, rates only.
            rate1 = new float[SeasonTariff.MaxItems];
            LoadSingleAttributeFromXML(col, "H4Rate6_1", ref rate1[0]);
            LoadSingleAttributeFromXML(col, "H4Rate6_2", ref rate1[1]);
            LoadSingleAttributeFromXML(col, "H4Rate6_3", ref rate1[2]);
            LoadSingleAttributeFromXML(col, "H4Rate6_4", ref rate1[3]);
            LoadSingleAttributeFromXML(col, "H4Rate6_5", ref rate1[4]);
            LoadSingleAttributeFromXML(col, "H4Rate6_6", ref rate1[5]);
            LoadSingleAttributeFromXML(col, "H4Rate6_7", ref rate1[6]);
            LoadSingleAttributeFromXML(col, "H4Rate6_8", ref rate1[7]);
            LoadSingleAttributeFromXML(col, "H4Rate6_9", ref rate1[8]);
            LoadSingleAttributeFromXML(col, "H4Rate6_10", ref rate1[9]);
            LoadSingleAttributeFromXML(col, "H4Rate6_11", ref rate1[10]);
            LoadSingleAttributeFromXML(col, "H4Rate6_12", ref rate1[11]);
            m_season2.Rate6 = rate1;

            // No reset before these reads: a missing H4TariffCharge, H4BaseCharge, H4BasePF or
            // H4PFCharge keeps the season 1 value.
            LoadSingleAttributeFromXML(col, "H4TariffCharge", ref TariffCharge);
            m_season2.TariffCharge = TariffCharge;
            LoadSingleAttributeFromXML(col, "H4BaseCharge", ref BaseCharge);
            m_season2.DailyBaseCharge = BaseCharge;
            LoadAttributeFromXML(col, "H4BasePF", ref BasePF);
            m_season2.BasePF = BasePF;
            LoadSingleAttributeFromXML(col, "H4PFCharge", ref PFCharge);
            m_season2.PFCharge = PFCharge;

            // Fresh time-of-use arrays, so missing H4 entries are 0 rather than season 1 values,
            // unlike the scalar charges above.
            DayFrom = new int[SeasonTariff.MaxTOUItems];
            LoadAttributeFromXML(col, "H4DayFrom1", ref DayFrom[0]);
            LoadAttributeFromXML(col, "H4DayFrom2", ref DayFrom[1]);
            LoadAttributeFromXML(col, "H4DayFrom3", ref DayFrom[2]);
            LoadAttributeFromXML(col, "H4DayFrom4", ref DayFrom[3]);
            LoadAttributeFromXML(col, "H4DayFrom5", ref DayFrom[4]);
            LoadAttributeFromXML(col, "H4DayFrom6", ref DayFrom[5]);
            LoadAttributeFromXML(col, "H4DayFrom7", ref DayFrom[6]);
            LoadAttributeFromXML(col, "H4DayFrom8", ref DayFrom[7]);
            LoadAttributeFromXML(col, "H4DayFrom9", ref DayFrom[8]);
            LoadAttributeFromXML(col, "H4DayFrom10", ref DayFrom[9]);
            m_season2.DayFrom = DayFrom;

            DayTo = new int[SeasonTariff.MaxTOUItems];
            LoadAttributeFromXML(col, "H4DayTo1", ref DayTo[0]);
            LoadAttributeFromXML(col, "H4DayTo2", ref DayTo[1]);
            LoadAttributeFromXML(col, "H4DayTo3", ref DayTo[2]);
            LoadAttributeFromXML(col, "H4DayTo4", ref DayTo[3]);
            LoadAttributeFromXML(col, "H4DayTo5", ref DayTo[4]);
            LoadAttributeFromXML(col, "H4DayTo6", ref DayTo[5]);
            LoadAttributeFromXML(col, "H4DayTo7", ref DayTo[6]);
            LoadAttributeFromXML(col, "H4DayTo8", ref DayTo[7]);
            LoadAttributeFromXML(col, "H4DayTo9", ref DayTo[8]);
            LoadAttributeFromXML(col, "H4DayTo10", ref DayTo[9]);
            m_season2.DayTo = DayTo;

            HourFrom = new float[SeasonTariff.MaxTOUItems];
            LoadSingleAttributeFromXML(col, "H4HourFrom1", ref HourFrom[0]);
            LoadSingleAttributeFromXML(col, "H4HourFrom2", ref HourFrom[1]);
            LoadSingleAttributeFromXML(col, "H4HourFrom3", ref HourFrom[2]);
            LoadSingleAttributeFromXML(col, "H4HourFrom4", ref HourFrom[3]);
            LoadSingleAttributeFromXML(col, "H4HourFrom5", ref HourFrom[4]);
            LoadSingleAttributeFromXML(col, "H4HourFrom6", ref HourFrom[5]);
            LoadSingleAttributeFromXML(col, "H4HourFrom7", ref HourFrom[6]);
            LoadSingleAttributeFromXML(col, "H4HourFrom8", ref HourFrom[7]);
            LoadSingleAttributeFromXML(col, "H4HourFrom9", ref HourFrom[8]);
            LoadSingleAttributeFromXML(col, "H4HourFrom10", ref HourFrom[9]);
            m_season2.HourFrom = HourFrom;

            HourTo = new float[SeasonTariff.MaxTOUItems];
            LoadSingleAttributeFromXML(col, "H4HourTo1", ref HourTo[0]);
            LoadSingleAttributeFromXML(col, "H4HourTo2", ref HourTo[1]);
            LoadSingleAttributeFromXML(col, "H4HourTo3", ref HourTo[2]);
            LoadSingleAttributeFromXML(col, "H4HourTo4", ref HourTo[3]);
            LoadSingleAttributeFromXML(col, "H4HourTo5", ref HourTo[4]);
            LoadSingleAttributeFromXML(col, "H4HourTo6", ref HourTo[5]);
            LoadSingleAttributeFromXML(col, "H4HourTo7", ref HourTo[6]);
            LoadSingleAttributeFromXML(col, "H4HourTo8", ref HourTo[7]);
            LoadSingleAttributeFromXML(col, "H4HourTo9", ref HourTo[8]);
            LoadSingleAttributeFromXML(col, "H4HourTo10", ref HourTo[9]);
            m_season2.HourTo = HourTo;

            TouType = new int[SeasonTariff.MaxTOUItems];
            LoadAttributeFromXML(col, "H4TOUType1", ref TouType[0]);
            LoadAttributeFromXML(col, "H4TOUType2", ref TouType[1]);
            LoadAttributeFromXML(col, "H4TOUType3", ref TouType[2]);
            LoadAttributeFromXML(col, "H4TOUType4", ref TouType[3]);
            LoadAttributeFromXML(col, "H4TOUType5", ref TouType[4]);
            LoadAttributeFromXML(col, "H4TOUType6", ref TouType[5]);
            LoadAttributeFromXML(col, "H4TOUType7", ref TouType[6]);
            LoadAttributeFromXML(col, "H4TOUType8", ref TouType[7]);
            LoadAttributeFromXML(col, "H4TOUType9", ref TouType[8]);
            LoadAttributeFromXML(col, "H4TOUType10", ref TouType[9]);
            m_season2.TOUType = TouType;
            #endregion

            #region Season 3
            // Season 3 maps to the H5 prefix; str and the charge locals still carry values from
            // season 2 and earlier.
            LoadStringAttributeFromXML(col, "H5Type1", ref str);
            m_season3.UserTypeDefined1 = str;
            LoadStringAttributeFromXML(col, "H5Type2", ref str);
            m_season3.UserTypeDefined2 = str;
            LoadStringAttributeFromXML(col, "H5Type3", ref str);
            m_season3.UserTypeDefined3 = str;

            // New arrays again, so season 3 units that are missing read as 0.
            units = new int[SeasonTariff.MaxItems];
            LoadAttributeFromXML(col, "H5Unit1", ref units[0]);
            LoadAttributeFromXML(col, "H5Unit2", ref units[1]);
            LoadAttributeFromXML(col, "H5Unit3", ref units[2]);
            LoadAttributeFromXML(col, "H5Unit4", ref units[3]);
            LoadAttributeFromXML(col, "H5Unit5", ref units[4]);
            LoadAttributeFromXML(col, "H5Unit6", ref units[5]);
            LoadAttributeFromXML(col, "H5Unit7", ref units[6]);
            LoadAttributeFromXML(col, "H5Unit8", ref units[7]);
            LoadAttributeFromXML(col, "H5Unit9", ref units[8]);
            LoadAttributeFromXML(col, "H5Unit10", ref units[9]);
            LoadAttributeFromXML(col, "H5Unit11", ref units[10]);
            LoadAttributeFromXML(col, "H5Unit12", ref units[11]);
            m_season3.RateUnit = units;

            limit1 = new double[SeasonTariff.MaxItems];
            rate1 = new float[SeasonTariff.MaxItems];
            LoadSingleAttributeFromXML(col, "H5Limit1_1", ref limit1[0]);
            LoadSingleAttributeFromXML(col, "H5Limit1_2", ref limit1[1]);
            LoadSingleAttributeFromXML(col, "H5Limit1_3", ref limit1[2]);
            LoadSingleAttributeFromXML(col, "H5Limit1_4", ref limit1[3]);
            LoadSingleAttributeFromXML(col, "H5Limit1_5", ref limit1[4]);
            LoadSingleAttributeFromXML(col, "H5Limit1_6", ref limit1[5]);
            LoadSingleAttributeFromXML(col, "H5Limit1_7", ref limit1[6]);
            LoadSingleAttributeFromXML(col, "H5Limit1_8", ref limit1[7]);
            LoadSingleAttributeFromXML(col, "H5Limit1_9", ref limit1[8]);
            LoadSingleAttributeFromXML(col, "H5Limit1_10", ref limit1[9]);
            LoadSingleAttributeFromXML(col, "H5Limit1_11", ref limit1[10]);
            LoadSingleAttributeFromXML(col, "H5Limit1_12", ref limit1[11]);
            LoadSingleAttributeFromXML(col, "H5Rate1_1", ref rate1[0]);
            LoadSingleAttributeFromXML(col, "H5Rate1_2", ref rate1[1]);
            LoadSingleAttributeFromXML(col, "H5Rate1_3", ref rate1[2]);
            LoadSingleAttributeFromXML(col, "H5Rate1_4", ref rate1[3]);
            LoadSingleAttributeFromXML(col, "H5Rate1_5", ref rate1[4]);
            LoadSingleAttributeFromXML(col, "H5Rate1_6", ref rate1[5]);
            LoadSingleAttributeFromXML(col, "H5Rate1_7", ref rate1[6]);
            LoadSingleAttributeFromXML(col, "H5Rate1_8", ref rate1[7]);
            LoadSingleAttributeFromXML(col, "H5Rate1_9", ref rate1[8]);
            LoadSingleAttributeFromXML(col, "H5Rate1_10", ref rate1[9]);
            LoadSingleAttributeFromXML(col, "H5Rate1_11", ref rate1[10]);
            LoadSingleAttributeFromXML(col, "H5Rate1_12", ref rate1[11]);
            m_season3.Limit1 = limit1;
            m_season3.Rate1 = rate1;

            limit1 = new double[SeasonTariff.MaxItems];
            rate1 = new float[SeasonTariff.MaxItems];
            LoadSingleAttributeFromXML(col, "H5Limit2_1", ref limit1[0]);
            LoadSingleAttributeFromXML(col, "H5Limit2_2", ref limit1[1]);
            LoadSingleAttributeFromXML(col, "H5Limit2_3", ref limit1[2]);
            LoadSingleAttributeFromXML(col, "H5Limit2_4", ref limit1[3]);
            LoadSingleAttributeFromXML(col, "H5Limit2_5", ref limit1[4]);
            LoadSingleAttributeFromXML(col, "H5Limit2_6", ref limit1[5]);
            LoadSingleAttributeFromXML(col, "H5Limit2_7", ref limit1[6]);
            LoadSingleAttributeFromXML(col, "H5Limit2_8", ref limit1[7]);
            LoadSingleAttributeFromXML(col, "H5Limit2_9", ref limit1[8]);
            LoadSingleAttributeFromXML(col, "H5Limit2_10", ref limit1[9]);
            LoadSingleAttributeFromXML(col, "H5Limit2_11", ref limit1[10]);
            LoadSingleAttributeFromXML(col, "H5Limit2_12", ref limit1[11]);
            LoadSingleAttributeFromXML(col, "H5Rate2_1", ref rate1[0]);
            LoadSingleAttributeFromXML(col, "H5Rate2_2", ref rate1[1]);
            LoadSingleAttributeFromXML(col, "H5Rate2_3", ref rate1[2]);
            LoadSingleAttributeFromXML(col, "H5Rate2_4", ref rate1[3]);
            LoadSingleAttributeFromXML(col, "H5Rate2_5", ref rate1[4]);
            LoadSingleAttributeFromXML(col, "H5Rate2_6", ref rate1[5]);
            LoadSingleAttributeFromXML(col, "H5Rate2_7", ref rate1[6]);
            LoadSingleAttributeFromXML(col, "H5Rate2_8", ref rate1[7]);
            LoadSingleAttributeFromXML(col, "H5Rate2_9", ref rate1[8]);
            LoadSingleAttributeFromXML(col, "H5Rate2_10", ref rate1[9]);
            LoadSingleAttributeFromXML(col, "H5Rate2_11", ref rate1[10]);
            LoadSingleAttributeFromXML(col, "H5Rate2_12", ref rate1[11]);
            m_season3.Limit2 = limit1;
            m_season3.Rate2 = rate1;

            limit1 = new double[SeasonTariff.MaxItems];
            rate1 = new float[SeasonTariff.MaxItems];
            LoadSingleAttributeFromXML(col, "H5Limit3_1", ref limit1[0]);
            LoadSingleAttributeFromXML(col, "H5Limit3_2", ref limit1[1]);
            LoadSingleAttributeFromXML(col, "H5Limit3_3", ref limit1[2]);
            LoadSingleAttributeFromXML(col, "H5Limit3_4", ref limit1[3]);
            LoadSingleAttributeFromXML(col, "H5Limit3_5", ref limit1[4]);
            LoadSingleAttributeFromXML(col, "H5Limit3_6", ref limit1[5]);
            LoadSingleAttributeFromXML(col, "H5Limit3_7", ref limit1[6]);
            LoadSingleAttributeFromXML(col, "H5Limit3_8", ref limit1[7]);
            LoadSingleAttributeFromXML(col, "H5Limit3_9", ref limit1[8]);
            LoadSingleAttributeFromXML(col, "H5Limit3_10", ref limit1[9]);
            LoadSingleAttributeFromXML(col, "H5Limit3_11", ref limit1[10]);
            LoadSingleAttributeFromXML(col, "H5Limit3_12", ref limit1[11]);
            LoadSingleAttributeFromXML(col, "H5Rate3_1", ref rate1[0]);
            LoadSingleAttributeFromXML(col, "H5Rate3_2", ref rate1[1]);
            LoadSingleAttributeFromXML(col, "H5Rate3_3", ref rate1[2]);
            LoadSingleAttributeFromXML(col, "H5Rate3_4", ref rate1[3]);
            LoadSingleAttributeFromXML(col, "H5Rate3_5", ref rate1[4]);
            LoadSingleAttributeFromXML(col, "H5Rate3_6", ref rate1[5]);
            LoadSingleAttributeFromXML(col, "H5Rate3_7", ref rate1[6]);
            LoadSingleAttributeFromXML(col, "H5Rate3_8", ref rate1[7]);
            LoadSingleAttributeFromXML(col, "H5Rate3_9", ref rate1[8]);
            LoadSingleAttributeFromXML(col, "H5Rate3_10", ref rate1[9]);
            LoadSingleAttributeFromXML(col, "H5Rate3_11", ref rate1[10]);
            LoadSingleAttributeFromXML(col, "H5Rate3_12", ref rate1[11]);
            m_season3.Limit3 = limit1;
            m_season3.Rate3 = rate1;

            limit1 = new double[SeasonTariff.MaxItems];
            rate1 = new float[SeasonTariff.MaxItems];
            LoadSingleAttributeFromXML(col, "H5Limit4_1", ref limit1[0]);
            LoadSingleAttributeFromXML(col, "H5Limit4_2", ref limit1[1]);
            LoadSingleAttributeFromXML(col, "H5Limit4_3", ref limit1[2]);
            LoadSingleAttributeFromXML(col, "H5Limit4_4", ref limit1[3]);
            LoadSingleAttributeFromXML(col, "H5Limit4_5", ref limit1[4]);
            LoadSingleAttributeFromXML(col, "H5Limit4_6", ref limit1[5]);
            LoadSingleAttributeFromXML(col, "H5Limit4_7", ref limit1[6]);
            LoadSingleAttributeFromXML(col, "H5Limit4_8", ref limit1[7]);
            LoadSingleAttributeFromXML(col, "H5Limit4_9", ref limit1[8]);
            LoadSingleAttributeFromXML(col, "H5Limit4_10", ref limit1[9]);
            LoadSingleAttributeFromXML(col, "H5Limit4_11", ref limit1[10]);
            LoadSingleAttributeFromXML(col, "H5Limit4_12", ref limit1[11]);
            LoadSingleAttributeFromXML(col, "H5Rate4_1", ref rate1[0]);
            LoadSingleAttributeFromXML(col, "H5Rate4_2", ref rate1[1]);
            LoadSingleAttributeFromXML(col, "H5Rate4_3", ref rate1[2]);
            LoadSingleAttributeFromXML(col, "H5Rate4_4", ref rate1[3]);
            LoadSingleAttributeFromXML(col, "H5Rate4_5", ref rate1[4]);
            LoadSingleAttributeFromXML(col, "H5Rate4_6", ref rate1[5]);
            LoadSingleAttributeFromXML(col, "H5Rate4_7", ref rate1[6]);
            LoadSingleAttributeFromXML(col, "H5Rate4_8", ref rate1[7]);
            LoadSingleAttributeFromXML(col, "H5Rate4_9", ref rate1[8]);
            LoadSingleAttributeFromXML(col, "H5Rate4_10", ref rate1[9]);
            LoadSingleAttributeFromXML(col, "H5Rate4_11", ref rate1[10]);
            LoadSingleAttributeFromXML(col, "H5Rate4_12", ref rate1[11]);
            m_season3.Limit4 = limit1;
            m_season3.Rate4 = rate1;

            limit1 = new double[SeasonTariff.MaxItems];
            rate1 = new float[SeasonTariff.MaxItems];
            LoadSingleAttributeFromXML(col, "H5Limit5_1", ref limit1[0]);
            LoadSingleAttributeFromXML(col, "H5Limit5_2", ref limit1[1]);
            LoadSingleAttributeFromXML(col, "H5Limit5_3", ref limit1[2]);
            LoadSingleAttributeFromXML(col, "H5Limit5_4", ref limit1[3]);
            LoadSingleAttributeFromXML(col, "H5Limit5_5", ref limit1[4]);
            LoadSingleAttributeFromXML(col, "H5Limit5_6", ref limit1[5]);
            LoadSingleAttributeFromXML(col, "H5Limit5_7", ref limit1[6]);
            LoadSingleAttributeFromXML(col, "H5Limit5_8", ref limit1[7]);
            LoadSingleAttributeFromXML(col, "H5Limit5_9", ref limit1[8]);
            LoadSingleAttributeFromXML(col, "H5Limit5_10", ref limit1[9]);
            LoadSingleAttributeFromXML(col, "H5Limit5_11", ref limit1[10]);
            LoadSingleAttributeFromXML(col, "H5Limit5_12", ref limit1[11]);
            LoadSingleAttributeFromXML(col, "H5Rate5_1", ref rate1[0]);
            LoadSingleAttributeFromXML(col, "H5Rate5_2", ref rate1[1]);
            LoadSingleAttributeFromXML(col, "H5Rate5_3", ref rate1[2]);
            LoadSingleAttributeFromXML(col, "H5Rate5_4", ref rate1[3]);
            LoadSingleAttributeFromXML(col, "H5Rate5_5", ref rate1[4]);
            LoadSingleAttributeFromXML(col, "H5Rate5_6", ref rate1[5]);
            LoadSingleAttributeFromXML(col, "H5Rate5_7", ref rate1[6]);
            LoadSingleAttributeFromXML(col, "H5Rate5_8", ref rate1[7]);
            LoadSingleAttributeFromXML(col, "H5Rate5_9", ref rate1[8]);
            LoadSingleAttributeFromXML(col, "H5Rate5_10", ref rate1[9]);
            LoadSingleAttributeFromXML(col, "H5Rate5_11", ref rate1[10]);
            LoadSingleAttributeFromXML(col, "H5Rate5_12", ref rate1[11]);
            m_season3.Limit5 = limit1;
            m_season3.Rate5 = rate1;

            // Season 3 sixth tier, rates only.
            rate1 = new float[SeasonTariff.MaxItems];
            LoadSingleAttributeFromXML(col, "H5Rate6_1", ref rate1[0]);
            LoadSingleAttributeFromXML(col, "H5Rate6_2", ref rate1[1]);
            LoadSingleAttributeFromXML(col, "H5Rate6_3", ref rate1[2]);
            LoadSingleAttributeFromXML(col, "H5Rate6_4", ref rate1[3]);
            LoadSingleAttributeFromXML(col, "H5Rate6_5", ref rate1[4]);
            LoadSingleAttributeFromXML(col, "H5Rate6_6", ref rate1[5]);
            LoadSingleAttributeFromXML(col, "H5Rate6_7", ref rate1[6]);
            LoadSingleAttributeFromXML(col, "H5Rate6_8", ref rate1[7]);
            LoadSingleAttributeFromXML(col, "H5Rate6_9", ref rate1[8]);
            LoadSingleAttributeFromXML(col, "H5Rate6_10", ref rate1[9]);
            LoadSingleAttributeFromXML(col, "H5Rate6_11", ref rate1[10]);
            LoadSingleAttributeFromXML(col, "H5Rate6_12", ref rate1[11]);
            m_season3.Rate6 = rate1;

            // A missing H5 charge inherits whatever season 2 ended with, which may itself have
            // come from season 1.
            LoadSingleAttributeFromXML(col, "H5TariffCharge", ref TariffCharge);
            m_season3.TariffCharge = TariffCharge;
            LoadSingleAttributeFromXML(col, "H5BaseCharge", ref BaseCharge);
            m_season3.DailyBaseCharge = BaseCharge;
            LoadAttributeFromXML(col, "H5BasePF", ref BasePF);
            m_season3.BasePF = BasePF;
            LoadSingleAttributeFromXML(col, "H5PFCharge", ref PFCharge);
            m_season3.PFCharge = PFCharge;

            DayFrom = new int[SeasonTariff.MaxTOUItems];
            LoadAttributeFromXML(col, "H5DayFrom1", ref DayFrom[0]);
            LoadAttributeFromXML(col, "H5DayFrom2", ref DayFrom[1]);
            LoadAttributeFromXML(col, "H5DayFrom3", ref DayFrom[2]);
            LoadAttributeFromXML(col, "H5DayFrom4", ref DayFrom[3]);
            LoadAttributeFromXML(col, "H5DayFrom5", ref DayFrom[4]);
            LoadAttributeFromXML(col, "H5DayFrom6", ref DayFrom[5]);
            LoadAttributeFromXML(col, "H5DayFrom7", ref DayFrom[6]);
            LoadAttributeFromXML(col, "H5DayFrom8", ref DayFrom[7]);
            LoadAttributeFromXML(col, "H5DayFrom9", ref DayFrom[8]);
            LoadAttributeFromXML(col, "H5DayFrom10", ref DayFrom[9]);
            m_season3.DayFrom = DayFrom;

            DayTo = new int[SeasonTariff.MaxTOUItems];
            LoadAttributeFromXML(col, "H5DayTo1", ref DayTo[0]);
            LoadAttributeFromXML(col, "H5DayTo2", ref DayTo[1]);
            LoadAttributeFromXML(col, "H5DayTo3", ref DayTo[2]);
            LoadAttributeFromXML(col, "H5DayTo4", ref DayTo[3]);
            LoadAttributeFromXML(col, "H5DayTo5", ref DayTo[4]);
            LoadAttributeFromXML(col, "H5DayTo6", ref DayTo[5]);
            LoadAttributeFromXML(col, "H5DayTo7", ref DayTo[6]);
            LoadAttributeFromXML(col, "H5DayTo8", ref DayTo[7]);
            LoadAttributeFromXML(col, "H5DayTo9", ref DayTo[8]);
            LoadAttributeFromXML(col, "H5DayTo10", ref DayTo[9]);
            m_season3.DayTo = DayTo;

            HourFrom = new float[SeasonTariff.MaxTOUItems];
            LoadSingleAttributeFromXML(col, "H5HourFrom1", ref HourFrom[0]);
            LoadSingleAttributeFromXML(col, "H5HourFrom2", ref HourFrom[1]);
            LoadSingleAttributeFromXML(col, "H5HourFrom3", ref HourFrom[2]);
            LoadSingleAttributeFromXML(col, "H5HourFrom4", ref HourFrom[3]);
            LoadSingleAttributeFromXML(col, "H5HourFrom5", ref HourFrom[4]);
            LoadSingleAttributeFromXML(col, "H5HourFrom6", ref HourFrom[5]);
            LoadSingleAttributeFromXML(col, "H5HourFrom7", ref HourFrom[6]);
            LoadSingleAttributeFromXML(col, "H5HourFrom8", ref HourFrom[7]);
            LoadSingleAttributeFromXML(col, "H5HourFrom9", ref HourFrom[8]);
            LoadSingleAttributeFromXML(col, "H5HourFrom10", ref HourFrom[9]);
            m_season3.HourFrom = HourFrom;

            HourTo = new float[SeasonTariff.MaxTOUItems];
            LoadSingleAttributeFromXML(col, "H5HourTo1", ref HourTo[0]);
            LoadSingleAttributeFromXML(col, "H5HourTo2", ref HourTo[1]);
            LoadSingleAttributeFromXML(col, "H5HourTo3", ref HourTo[2]);
            LoadSingleAttributeFromXML(col, "H5HourTo4", ref HourTo[3]);
            LoadSingleAttributeFromXML(col, "H5HourTo5", ref HourTo[4]);
            LoadSingleAttributeFromXML(col, "H5HourTo6", ref HourTo[5]);
            LoadSingleAttributeFromXML(col, "H5HourTo7", ref HourTo[6]);
            LoadSingleAttributeFromXML(col, "H5HourTo8", ref HourTo[7]);
            LoadSingleAttributeFromXML(col, "H5HourTo9", ref HourTo[8]);
            LoadSingleAttributeFromXML(col, "H5HourTo10", ref HourTo[9]);
            m_season3.HourTo = HourTo;

            TouType = new int[SeasonTariff.MaxTOUItems];
            LoadAttributeFromXML(col, "H5TOUType1", ref TouType[0]);
            LoadAttributeFromXML(col, "H5TOUType2", ref TouType[1]);
            LoadAttributeFromXML(col, "H5TOUType3", ref TouType[2]);
            LoadAttributeFromXML(col, "H5TOUType4", ref TouType[3]);
            LoadAttributeFromXML(col, "H5TOUType5", ref TouType[4]);
            LoadAttributeFromXML(col, "H5TOUType6", ref TouType[5]);
            LoadAttributeFromXML(col, "H5TOUType7", ref TouType[6]);
            LoadAttributeFromXML(col, "H5TOUType8", ref TouType[7]);
            LoadAttributeFromXML(col, "H5TOUType9", ref TouType[8]);
            LoadAttributeFromXML(col, "H5TOUType10", ref TouType[9]);
            m_season3.TOUType = TouType;
            #endregion

            #region Season 4
            // Season 4 maps to the H6 prefix, the last block read.
            LoadStringAttributeFromXML(col, "H6Type1", ref str);
            m_season4.UserTypeDefined1 = str;
            LoadStringAttributeFromXML(col, "H6Type2", ref str);
            m_season4.UserTypeDefined2 = str;
            LoadStringAttributeFromXML(col, "H6Type3", ref str);
            m_season4.UserTypeDefined3 = str;

            units = new int[SeasonTariff.MaxItems];
            LoadAttributeFromXML(col, "H6Unit1", ref units[0]);
            LoadAttributeFromXML(col, "H6Unit2", ref units[1]);
            LoadAttributeFromXML(col, "H6Unit3", ref units[2]);
            LoadAttributeFromXML(col, "H6Unit4", ref units[3]);
            LoadAttributeFromXML(col, "H6Unit5", ref units[4]);
            LoadAttributeFromXML(col, "H6Unit6", ref units[5]);
            LoadAttributeFromXML(col, "H6Unit7", ref units[6]);
            LoadAttributeFromXML(col, "H6Unit8", ref units[7]);
            LoadAttributeFromXML(col, "H6Unit9", ref units[8]);
            LoadAttributeFromXML(col, "H6Unit10", ref units[9]);
            LoadAttributeFromXML(col, "H6Unit11", ref units[10]);
            LoadAttributeFromXML(col, "H6Unit12", ref units[11]);
            m_season4.RateUnit = units;

            limit1 = new double[SeasonTariff.MaxItems];
            rate1 = new float[SeasonTariff.MaxItems];
            LoadSingleAttributeFromXML(col, "H6Limit1_1", ref limit1[0]);
            LoadSingleAttributeFromXML(col, "H6Limit1_2", ref limit1[1]);
            LoadSingleAttributeFromXML(col, "H6Limit1_3", ref limit1[2]);
            LoadSingleAttributeFromXML(col, "H6Limit1_4", ref limit1[3]);
            LoadSingleAttributeFromXML(col, "H6Limit1_5", ref limit1[4]);
            LoadSingleAttributeFromXML(col, "H6Limit1_6", ref limit1[5]);
            LoadSingleAttributeFromXML(col, "H6Limit1_7", ref limit1[6]);
            LoadSingleAttributeFromXML(col, "H6Limit1_8", ref limit1[7]);
            LoadSingleAttributeFromXML(col, "H6Limit1_9", ref limit1[8]);
            LoadSingleAttributeFromXML(col, "H6Limit1_10", ref limit1[9]);
            LoadSingleAttributeFromXML(col, "H6Limit1_11", ref limit1[10]);
            LoadSingleAttributeFromXML(col, "H6Limit1_12", ref limit1[11]);
            LoadSingleAttributeFromXML(col, "H6Rate1_1", ref rate1[0]);
            LoadSingleAttributeFromXML(col, "H6Rate1_2", ref rate1[1]);
            LoadSingleAttributeFromXML(col, "H6Rate1_3", ref rate1[2]);
            LoadSingleAttributeFromXML(col, "H6Rate1_4", ref rate1[3]);
            LoadSingleAttributeFromXML(col, "H6Rate1_5", ref rate1[4]);
            LoadSingleAttributeFromXML(col, "H6Rate1_6", ref rate1[5]);
            LoadSingleAttributeFromXML(col, "H6Rate1_7", ref rate1[6]);
            LoadSingleAttributeFromXML(col, "H6Rate1_8", ref rate1[7]);
            LoadSingleAttributeFromXML(col, "H6Rate1_9", ref rate1[8]);
            LoadSingleAttributeFromXML(col, "H6Rate1_10", ref rate1[9]);
            LoadSingleAttributeFromXML(col, "H6Rate1_11", ref rate1[10]);
            LoadSingleAttributeFromXML(col, "H6Rate1_12", ref rate1[11]);
            m_season4.Limit1 = limit1;
            m_season4.Rate1 = rate1;

            limit1 = new double[SeasonTariff.MaxItems];
            rate1 = new float[SeasonTariff.MaxItems];
            LoadSingleAttributeFromXML(col, "H6Limit2_1", ref limit1[0]);
            LoadSingleAttributeFromXML(col, "H6Limit2_2", ref limit1[1]);
            LoadSingleAttributeFromXML(col, "H6Limit2_3", ref limit1[2]);
            LoadSingleAttributeFromXML(col, "H6Limit2_4", ref limit1[3]);
            LoadSingleAttributeFromXML(col, "H6Limit2_5", ref limit1[4]);
            LoadSingleAttributeFromXML(col, "H6Limit2_6", ref limit1[5]);
            LoadSingleAttributeFromXML(col, "H6Limit2_7", ref limit1[6]);
            LoadSingleAttributeFromXML(col, "H6Limit2_8", ref limit1[7]);
            LoadSingleAttributeFromXML(col, "H6Limit2_9", ref limit1[8]);
            LoadSingleAttributeFromXML(col, "H6Limit2_10", ref limit1[9]);
            LoadSingleAttributeFromXML(col, "H6Limit2_11", ref limit1[10]);
            LoadSingleAttributeFromXML(col, "H6Limit2_12", ref limit1[11]);
            LoadSingleAttributeFromXML(col, "H6Rate2_1", ref rate1[0]);
            LoadSingleAttributeFromXML(col, "H6Rate2_2", ref rate1[1]);
            LoadSingleAttributeFromXML(col, "H6Rate2_3", ref rate1[2]);
            LoadSingleAttributeFromXML(col, "H6Rate2_4", ref rate1[3]);
            LoadSingleAttributeFromXML(col, "H6Rate2_5", ref rate1[4]);
            LoadSingleAttributeFromXML(col, "H6Rate2_6", ref rate1[5]);
            LoadSingleAttributeFromXML(col, "H6Rate2_7", ref rate1[6]);
            LoadSingleAttributeFromXML(col, "H6Rate2_8", ref rate1[7]);
            LoadSingleAttributeFromXML(col, "H6Rate2_9", ref rate1[8]);
            LoadSingleAttributeFromXML(col, "H6Rate2_10", ref rate1[9]);
            LoadSingleAttributeFromXML(col, "H6Rate2_11", ref rate1[10]);
            LoadSingleAttributeFromXML(col, "H6Rate2_12", ref rate1[11]);
            m_season4.Limit2 = limit1;
            m_season4.Rate2 = rate1;

            limit1 = new double[SeasonTariff.MaxItems];
            rate1 = new float[SeasonTariff.MaxItems];
            LoadSingleAttributeFromXML(col, "H6Limit3_1", ref limit1[0]);
            LoadSingleAttributeFromXML(col, "H6Limit3_2", ref limit1[1]);
            LoadSingleAttributeFromXML(col, "H6Limit3_3", ref limit1[2]);
            LoadSingleAttributeFromXML(col, "H6Limit3_4", ref limit1[3]);
            LoadSingleAttributeFromXML(col, "H6Limit3_5", ref limit1[4]);
            LoadSingleAttributeFromXML(col, "H6Limit3_6", ref limit1[5]);
            LoadSingleAttributeFromXML(col, "H6Limit3_7", ref limit1[6]);
            LoadSingleAttributeFromXML(col, "H6Limit3_8", ref limit1[7]);
            LoadSingleAttributeFromXML(col, "H6Limit3_9", ref limit1[8]);
            LoadSingleAttributeFromXML(col, "H6Limit3_10", ref limit1[9]);
            LoadSingleAttributeFromXML(col, "H6Limit3_11", ref limit1[10]);
            LoadSingleAttributeFromXML(col, "H6Limit3_12", ref limit1[11]);
            LoadSingleAttributeFromXML(col, "H6Rate3_1", ref rate1[0]);
            LoadSingleAttributeFromXML(col, "H6Rate3_2", ref rate1[1]);
            LoadSingleAttributeFromXML(col, "H6Rate3_3", ref rate1[2]);
            LoadSingleAttributeFromXML(col, "H6Rate3_4", ref rate1[3]);
            LoadSingleAttributeFromXML(col, "H6Rate3_5", ref rate1[4]);
            LoadSingleAttributeFromXML(col, "H6Rate3_6", ref rate1[5]);
            LoadSingleAttributeFromXML(col, "H6Rate3_7", ref rate1[6]);
            LoadSingleAttributeFromXML(col, "H6Rate3_8", ref rate1[7]);
            LoadSingleAttributeFromXML(col, "H6Rate3_9", ref rate1[8]);
            LoadSingleAttributeFromXML(col, "H6Rate3_10", ref rate1[9]);
            LoadSingleAttributeFromXML(col, "H6Rate3_11", ref rate1[10]);
            LoadSingleAttributeFromXML(col, "H6Rate3_12", ref rate1[11]);
            m_season4.Limit3 = limit1;
            m_season4.Rate3 = rate1;

            limit1 = new double[SeasonTariff.MaxItems];
            rate1 = new float[SeasonTariff.MaxItems];
            LoadSingleAttributeFromXML(col, "H6Limit4_1", ref limit1[0]);
            LoadSingleAttributeFromXML(col, "H6Limit4_2", ref limit1[1]);
            LoadSingleAttributeFromXML(col, "H6Limit4_3", ref limit1[2]);
            LoadSingleAttributeFromXML(col, "H6Limit4_4", ref limit1[3]);
            LoadSingleAttributeFromXML(col, "H6Limit4_5", ref limit1[4]);
            LoadSingleAttributeFromXML(col, "H6Limit4_6", ref limit1[5]);
            LoadSingleAttributeFromXML(col, "H6Limit4_7", ref limit1[6]);
            LoadSingleAttributeFromXML(col, "H6Limit4_8", ref limit1[7]);
            LoadSingleAttributeFromXML(col, "H6Limit4_9", ref limit1[8]);
            LoadSingleAttributeFromXML(col, "H6Limit4_10", ref limit1[9]);
            LoadSingleAttributeFromXML(col, "H6Limit4_11", ref limit1[10]);
            LoadSingleAttributeFromXML(col, "H6Limit4_12", ref limit1[11]);
            LoadSingleAttributeFromXML(col, "H6Rate4_1", ref rate1[0]);
            LoadSingleAttributeFromXML(col, "H6Rate4_2", ref rate1[1]);
            LoadSingleAttributeFromXML(col, "H6Rate4_3", ref rate1[2]);
            LoadSingleAttributeFromXML(col, "H6Rate4_4", ref rate1[3]);
            LoadSingleAttributeFromXML(col, "H6Rate4_5", ref rate1[4]);
            LoadSingleAttributeFromXML(col, "H6Rate4_6", ref rate1[5]);
            LoadSingleAttributeFromXML(col, "H6Rate4_7", ref rate1[6]);
            LoadSingleAttributeFromXML(col, "H6Rate4_8", ref rate1[7]);
            LoadSingleAttributeFromXML(col, "H6Rate4_9", ref rate1[8]);
            LoadSingleAttributeFromXML(col, "H6Rate4_10", ref rate1[9]);
            LoadSingleAttributeFromXML(col, "H6Rate4_11", ref rate1[10]);
            LoadSingleAttributeFromXML(col, "H6Rate4_12", ref rate1[11]);
            m_season4.Limit4 = limit1;
            m_season4.Rate4 = rate1;

            limit1 = new double[SeasonTariff.MaxItems];
            rate1 = new float[SeasonTariff.MaxItems];
            LoadSingleAttributeFromXML(col, "H6Limit5_1", ref limit1[0]);
            LoadSingleAttributeFromXML(col, "H6Limit5_2", ref limit1[1]);
            LoadSingleAttributeFromXML(col, "H6Limit5_3", ref limit1[2]);
            LoadSingleAttributeFromXML(col, "H6Limit5_4", ref limit1[3]);
            LoadSingleAttributeFromXML(col, "H6Limit5_5", ref limit1[4]);
            LoadSingleAttributeFromXML(col, "H6Limit5_6", ref limit1[5]);
            LoadSingleAttributeFromXML(col, "H6Limit5_7", ref limit1[6]);
            LoadSingleAttributeFromXML(col, "H6Limit5_8", ref limit1[7]);
            LoadSingleAttributeFromXML(col, "H6Limit5_9", ref limit1[8]);
            LoadSingleAttributeFromXML(col, "H6Limit5_10", ref limit1[9]);
            LoadSingleAttributeFromXML(col, "H6Limit5_11", ref limit1[10]);
            LoadSingleAttributeFromXML(col, "H6Limit5_12", ref limit1[11]);
            LoadSingleAttributeFromXML(col, "H6Rate5_1", ref rate1[0]);
            LoadSingleAttributeFromXML(col, "H6Rate5_2", ref rate1[1]);
            LoadSingleAttributeFromXML(col, "H6Rate5_3", ref rate1[2]);
            LoadSingleAttributeFromXML(col, "H6Rate5_4", ref rate1[3]);
            LoadSingleAttributeFromXML(col, "H6Rate5_5", ref rate1[4]);
            LoadSingleAttributeFromXML(col, "H6Rate5_6", ref rate1[5]);
            LoadSingleAttributeFromXML(col, "H6Rate5_7", ref rate1[6]);
            LoadSingleAttributeFromXML(col, "H6Rate5_8", ref rate1[7]);
            LoadSingleAttributeFromXML(col, "H6Rate5_9", ref rate1[8]);
            LoadSingleAttributeFromXML(col, "H6Rate5_10", ref rate1[9]);
            LoadSingleAttributeFromXML(col, "H6Rate5_11", ref rate1[10]);
            LoadSingleAttributeFromXML(col, "H6Rate5_12", ref rate1[11]);
            m_season4.Limit5 = limit1;
            m_season4.Rate5 = rate1;

            // Season 4 sixth tier, rates only.
            rate1 = new float[SeasonTariff.MaxItems];
            LoadSingleAttributeFromXML(col, "H6Rate6_1", ref rate1[0]);
            LoadSingleAttributeFromXML(col, "H6Rate6_2", ref rate1[1]);
            LoadSingleAttributeFromXML(col, "H6Rate6_3", ref rate1[2]);
            LoadSingleAttributeFromXML(col, "H6Rate6_4", ref rate1[3]);
            LoadSingleAttributeFromXML(col, "H6Rate6_5", ref rate1[4]);
            LoadSingleAttributeFromXML(col, "H6Rate6_6", ref rate1[5]);
            LoadSingleAttributeFromXML(col, "H6Rate6_7", ref rate1[6]);
            LoadSingleAttributeFromXML(col, "H6Rate6_8", ref rate1[7]);
            LoadSingleAttributeFromXML(col, "H6Rate6_9", ref rate1[8]);
            LoadSingleAttributeFromXML(col, "H6Rate6_10", ref rate1[9]);
            LoadSingleAttributeFromXML(col, "H6Rate6_11", ref rate1[10]);
            LoadSingleAttributeFromXML(col, "H6Rate6_12", ref rate1[11]);
            m_season4.Rate6 = rate1;
            // The fall-back for missing H6 charges reaches back through seasons 3, 2 and 1.
            LoadSingleAttributeFromXML(col, "H6TariffCharge", ref TariffCharge);
            m_season4.TariffCharge = TariffCharge;
            LoadSingleAttributeFromXML(col, "H6BaseCharge", ref BaseCharge);
            m_season4.DailyBaseCharge = BaseCharge;
            LoadAttributeFromXML(col, "H6BasePF", ref BasePF);
            m_season4.BasePF = BasePF;
            LoadSingleAttributeFromXML(col, "H6PFCharge", ref PFCharge);
            m_season4.PFCharge = PFCharge;

            DayFrom = new int[SeasonTariff.MaxTOUItems];
            LoadAttributeFromXML(col, "H6DayFrom1", ref DayFrom[0]);
            LoadAttributeFromXML(col, "H6DayFrom2", ref DayFrom[1]);
            LoadAttributeFromXML(col, "H6DayFrom3", ref DayFrom[2]);
            LoadAttributeFromXML(col, "H6DayFrom4", ref DayFrom[3]);
            LoadAttributeFromXML(col, "H6DayFrom5", ref DayFrom[4]);
            LoadAttributeFromXML(col, "H6DayFrom6", ref DayFrom[5]);
            LoadAttributeFromXML(col, "H6DayFrom7", ref DayFrom[6]);
            LoadAttributeFromXML(col, "H6DayFrom8", ref DayFrom[7]);
            LoadAttributeFromXML(col, "H6DayFrom9", ref DayFrom[8]);
            LoadAttributeFromXML(col, "H6DayFrom10", ref DayFrom[9]);
            m_season4.DayFrom = DayFrom;

            DayTo = new int[SeasonTariff.MaxTOUItems];
            LoadAttributeFromXML(col, "H6DayTo1", ref DayTo[0]);
            LoadAttributeFromXML(col, "H6DayTo2", ref DayTo[1]);
            LoadAttributeFromXML(col, "H6DayTo3", ref DayTo[2]);
            LoadAttributeFromXML(col, "H6DayTo4", ref DayTo[3]);
            LoadAttributeFromXML(col, "H6DayTo5", ref DayTo[4]);
            LoadAttributeFromXML(col, "H6DayTo6", ref DayTo[5]);
            LoadAttributeFromXML(col, "H6DayTo7", ref DayTo[6]);
            LoadAttributeFromXML(col, "H6DayTo8", ref DayTo[7]);
            LoadAttributeFromXML(col, "H6DayTo9", ref DayTo[8]);
            LoadAttributeFromXML(col, "H6DayTo10", ref DayTo[9]);
            m_season4.DayTo = DayTo;

            HourFrom = new float[SeasonTariff.MaxTOUItems];
            LoadSingleAttributeFromXML(col, "H6HourFrom1", ref HourFrom[0]);
            LoadSingleAttributeFromXML(col, "H6HourFrom2", ref HourFrom[1]);
            LoadSingleAttributeFromXML(col, "H6HourFrom3", ref HourFrom[2]);
            LoadSingleAttributeFromXML(col, "H6HourFrom4", ref HourFrom[3]);
            LoadSingleAttributeFromXML(col, "H6HourFrom5", ref HourFrom[4]);
            LoadSingleAttributeFromXML(col, "H6HourFrom6", ref HourFrom[5]);
            LoadSingleAttributeFromXML(col, "H6HourFrom7", ref HourFrom[6]);
            LoadSingleAttributeFromXML(col, "H6HourFrom8", ref HourFrom[7]);
            LoadSingleAttributeFromXML(col, "H6HourFrom9", ref HourFrom[8]);
            LoadSingleAttributeFromXML(col, "H6HourFrom10", ref HourFrom[9]);
            m_season4.HourFrom = HourFrom;

            HourTo = new float[SeasonTariff.MaxTOUItems];
            LoadSingleAttributeFromXML(col, "H6HourTo1", ref HourTo[0]);
            LoadSingleAttributeFromXML(col, "H6HourTo2", ref HourTo[1]);
            LoadSingleAttributeFromXML(col, "H6HourTo3", ref HourTo[2]);
            LoadSingleAttributeFromXML(col, "H6HourTo4", ref HourTo[3]);
            LoadSingleAttributeFromXML(col, "H6HourTo5", ref HourTo[4]);
            LoadSingleAttributeFromXML(col, "H6HourTo6", ref HourTo[5]);
            LoadSingleAttributeFromXML(col, "H6HourTo7", ref HourTo[6]);
            LoadSingleAttributeFromXML(col, "H6HourTo8", ref HourTo[7]);
            LoadSingleAttributeFromXML(col, "H6HourTo9", ref HourTo[8]);
            LoadSingleAttributeFromXML(col, "H6HourTo10", ref HourTo[9]);
            m_season4.HourTo = HourTo;

            TouType = new int[SeasonTariff.MaxTOUItems];
            LoadAttributeFromXML(col, "H6TOUType1", ref TouType[0]);
            LoadAttributeFromXML(col, "H6TOUType2", ref TouType[1]);
            LoadAttributeFromXML(col, "H6TOUType3", ref TouType[2]);
            LoadAttributeFromXML(col, "H6TOUType4", ref TouType[3]);
            LoadAttributeFromXML(col, "H6TOUType5", ref TouType[4]);
            LoadAttributeFromXML(col, "H6TOUType6", ref TouType[5]);
            LoadAttributeFromXML(col, "H6TOUType7", ref TouType[6]);
            LoadAttributeFromXML(col, "H6TOUType8", ref TouType[7]);
            LoadAttributeFromXML(col, "H6TOUType9", ref TouType[8]);
            LoadAttributeFromXML(col, "H6TOUType10", ref TouType[9]);
            // Season 4's TOUType is the last assignment in the method.
            m_season4.TOUType = TouType;
            #endregion
        }

        /// <summary>
        /// Integer reader: looks the key up among the root attributes and, only when found, parses
        /// it and writes var. Any exception inside, including FormatException for "abc" and
        /// OverflowException for "3000000000", is caught, so the caller's variable keeps its
        /// earlier value.
        /// </summary>
        void LoadAttributeFromXML(XmlAttributeCollection col, string key, ref int var)
        {
            try
            {
                // The name indexer returns null for a missing attribute, the common case that is
                // handled below rather than treated as an error.
                XmlNode node = col[key];

                // A missing attribute makes the method return with var untouched, which is how
                // every default in LoadAttributes arises.
                if (node != null)
                {
                    if (node.Value != null)
                    {
                        // var is assigned only after Parse returns, so the catch path leaves it
                        // unchanged.
                        int val = int.Parse(node.Value);
                        var = val;
                    }
                }
            }

            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Unsigned counterpart of the integer reader, used for the flags and IID. uint.Parse
        /// accepts 0 to 4294967295; "-1" and "4294967296" both raise an exception, which is
        /// swallowed.
        /// </summary>
        void LoadUIntAttributeFromXML(XmlAttributeCollection col, string key, ref uint var)
        {
            try
            {
                XmlNode node = col[key];

                if (node != null)
                {
                    if (node.Value != null)
                    {
                        // Parsed with the current culture and integer style, like the int reader.
                        uint val = uint.Parse(node.Value);
                        var = val;
                    }
                }
            }

            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Float reader with the same keep-on-failure rule. float.Parse uses the invariant
        /// culture, so the XML is expected to use a period as decimal separator wherever the
        /// program runs. For example, "0.5" parses as one half.
        /// </summary>
        void LoadSingleAttributeFromXML(XmlAttributeCollection col, string key, ref float var)
        {
            // Same lookup-then-parse shape as the integer readers; only the parse call differs.
            try
            {
                XmlNode node = col[key];

                if (node != null)
                {
                    if (node.Value != null)
                    {
                        // The default float style accepts an exponent, so "1.5E2" gives 150.
                        float val = float.Parse(node.Value, CultureInfo.InvariantCulture);
                        var = val;
                    }
                }
            }

            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Double overload used for the Limit arrays; identical except for the target type, so
        /// limits keep double precision rather than being rounded to float.
        /// </summary>
        void LoadSingleAttributeFromXML(XmlAttributeCollection col, string key, ref double var)
        {
            try
            {
                XmlNode node = col[key];

                if (node != null)
                {
                    if (node.Value != null)
                    {
                        // Invariant culture again, so limits written as "100.25" read the same on
                        // every machine.
                        double val = double.Parse(node.Value, CultureInfo.InvariantCulture);
                        var = val;
                    }
                }
            }

            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// String reader: copies the attribute text as is, with no trimming, so an attribute
        /// present with empty text overwrites the target with an empty string, while an absent
        /// attribute leaves it alone. This difference decides what the shared str in LoadAttributes
        /// carries forward.
        /// </summary>
        void LoadStringAttributeFromXML(XmlAttributeCollection col, string key, ref string var)
        {
            try
            {
                XmlNode node = col[key];

                if (node != null)
                {
                    if (node.Value != null)
                    {
                        // No parse step, so a missing attribute is the only case in which this
                        // reader leaves var unchanged.
                        var = node.Value;
                    }
                }
            }

            catch (System.Exception)
            {
            }
        }


        #endregion constructor

        #endregion members

    }
}
