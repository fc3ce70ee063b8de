/*
 * Wraps a NortaNo instance and offers small helpers: a per-instance counter, device open-tag
 * strings taken from NortaNo.DevXMLTag, splitting of backslash-separated paths, and pulling quoted
 * -i and -o values out of an argument string. The constructor must set m_GU before any tag
 * property is read, since each of those properties calls DevXMLTag on it.
 */
using System;
using TELTERIX;

namespace BeldeLio
{
    public class NORRITIX_GenUtils
    {
        /// <summary>
        /// The members i and o take the values 0 and 1, the same slots ArgsArray fills for the -i
        /// and -o values.
        /// </summary>
        public enum ArgTags
        {
            i,
            o
                     
        };

        /// <summary>
        /// Next value GetUniqueNum hands out; it starts at 1 and belongs to this instance only.
        /// </summary>
        private long ml_UniqueNum;

        protected NortaNo m_GU;

        public NORRITIX_GenUtils( NortaNo GU  )
        {
            ml_UniqueNum = 1;

            // A null argument gets a fresh NortaNo with NORRITIXVersion set; a supplied one is
            // used as is.
            if ( GU != null )
            {
                m_GU = GU;
            }
            else
            {
                m_GU = new NortaNo();
                m_GU.NORRITIXVersion = "5.0"; // this may or may not have any effect depending on its use, if any.
            }
        }

        ~NORRITIX_GenUtils()
        {
            m_GU = null;
        }

        public long norritixStartElement
        {
            get { return 101; }
        }

        public long norritixEndElement
        {
            get { return 188; }
        }

        public string AmmeterOpenTag
        {
            get { return m_GU.DevXMLTag( TELTERIX.E_Num.norritixAMMETER ); }
        }
        public string BatteryOpenTag
        {
            get { return m_GU.DevXMLTag( TELTERIX.E_Num.norritixBATTERY ); }
        }
        public string BusOpenTag
        {
            get { return m_GU.DevXMLTag( TELTERIX.E_Num.norritixBUS ); }
        }
        public string OCRelayOpenTag
        {
            get { return m_GU.DevXMLTag( TELTERIX.E_Num.norritixOCRELAY ); }
        }
        public string PXFormOpenTag
        {
            get { return m_GU.DevXMLTag( TELTERIX.E_Num.norritixPXFORM ); }
        }
        public string UtilOpenTag
        {
            get { return m_GU.DevXMLTag( TELTERIX.E_Num.norritixUTIL ); }
        }
        public string VoltmeterOpenTag
        {
            get { return m_GU.DevXMLTag( TELTERIX.E_Num.norritixVOLTMETER ); }
        }
        public string VRelayOpenTag
        {
            get { return m_GU.DevXMLTag( TELTERIX.E_Num.norritixVRELAY ); }
        }

        /// <summary>
        /// Returns the current value and then advances it, so the first call gives 1 and the second
        /// gives 2.
        /// </summary>
        public long GetUniqueNum()
        {
            long tempNum;
            tempNum = ml_UniqueNum;
            ml_UniqueNum++;
            return tempNum;
        }

        /// <summary>
        /// Scans for each backslash and keeps the index just past the last one. For "C:\dir\a.txt"
        /// the backslashes sit at 2 and 6, LastIndex ends at 7 and "a.txt" is returned. With no
        /// backslash the whole string comes back, and with a trailing one the result is "". Forward
        /// slashes are not treated as separators.
        /// </summary>
        public string GetFileNameFromPath( string FileNameAndPath )
        {

            if ( FileNameAndPath == null || FileNameAndPath.Length == 0 )
            {
                return "";
            }

            int NextIndex, LastIndex = 0;
            NextIndex = 0;
            while ( NextIndex > -1 )
            {
                NextIndex = FileNameAndPath.IndexOf( "\\", LastIndex );
                if ( NextIndex > -1 )
                {
                    LastIndex = NextIndex + 1;
                }
            }
            return FileNameAndPath.Substring( LastIndex );
        }

        /// <summary>
        /// Uses the same scan but returns the prefix up to and including the last backslash, so
        /// "C:\dir\a.txt" gives "C:\dir\". With no backslash, LastIndex stays 0 and the result is
        /// "".
        /// </summary>
        public string GetPathFromFileName( string FileNameAndPath )
        {
            int NextIndex, LastIndex = 0;
            NextIndex = 0;
            while ( NextIndex > -1 )
            {
                NextIndex = FileNameAndPath.IndexOf( "\\", LastIndex );
                if ( NextIndex > -1 )
                {
                    LastIndex = NextIndex + 1;
                }
            }

            if ( LastIndex <= 0 )
            {
                return "";
            }

            return FileNameAndPath.Substring( 0, LastIndex );

        }

        // Note that .NET only accepts double quote marks and not the single quote marks for quotes.
        public string[] ArgsArray( string ArgList )
        {
            // Slot 0 receives the -i value and slot 1 the -o value; a flag that is not found
            // leaves its slot as "".
            string[] Args = new string[2] { "", "" };

            int BeginTextIndex;
            int QuoteBeginIndex;
            int QuoteEndIndex;

            string Target;
            // Only the exact forms "-I \"" and then "-i \"" are tried, and the first occurrence
            // wins. For -i "in.xml" -o "out.xml" the result is {"in.xml", "out.xml"}.
            Target = "-i \"".ToUpper( new System.Globalization.CultureInfo( "en-US", false ) );
            BeginTextIndex = ArgList.IndexOf( Target, 0 );
            if ( BeginTextIndex < 0 )
            {
                Target = Target.ToLower( new System.Globalization.CultureInfo( "en-US", false ) );
                BeginTextIndex = ArgList.IndexOf( Target, 0 );
            }
            if ( BeginTextIndex >= 0 )
            {
                QuoteBeginIndex = BeginTextIndex + Target.Length;
                // The value runs up to the next double quote. If there is no closing quote,
                // IndexOf gives -1, the length becomes negative and Substring throws.
                QuoteEndIndex = ArgList.IndexOf( "\"", QuoteBeginIndex );
                Args[0] = ArgList.Substring( QuoteBeginIndex, (QuoteEndIndex - QuoteBeginIndex) );
            }

            Target = "-o \"".ToUpper( new System.Globalization.CultureInfo( "en-US", false ) );
            BeginTextIndex = ArgList.IndexOf( Target, 0 );
            if ( BeginTextIndex < 0 )
            {
                Target = Target.ToLower( new System.Globalization.CultureInfo( "en-US", false ) );
                BeginTextIndex = ArgList.IndexOf( Target, 0 );
            }
            if ( BeginTextIndex >= 0 )
            {
                QuoteBeginIndex = BeginTextIndex + Target.Length;
                QuoteEndIndex = ArgList.IndexOf( "\"", QuoteBeginIndex );
                Args[1] = ArgList.Substring( QuoteBeginIndex, (QuoteEndIndex - QuoteBeginIndex) );
            }


            return Args;
        }
    }
}
