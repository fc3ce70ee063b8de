/*
 * Matches imported device settings to the choices a trip-device library offers, and builds
 * thermal-magnetic breaker elements from the imported rows. GetInstPickup, GetI2t and GetBand each
 * take a source value and search library label or number lists. Each returns the matching label,
 * or an empty string, and logs through m_XmlLog when no exact match is found. GetLVSSTProps and
 * GetTMProps query a mapping table over the shared m_conMap connection, which they open and close
 * themselves, and split a decoded column of the first row on '|'. ImportTM walks the TMag table,
 * sends some rows to CreateLVSST and fills an ETLVCB for each remaining row from GetTMProps output
 * and library data. GetInstPickup and ImportTM both rebuild the shared m_htDiffList before
 * GetClosestMatchFromDiffList reads it.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Xml;
using System.Text;

using DraleLix;
using TormeLia;
using TELTERIX;

namespace TCCConvert
{
	public partial class DataEx
	{
		/// <summary>
		/// Returns the library label for an instantaneous pickup. Continuous libraries hand the
		/// value to GetContPkup. Discrete libraries get three passes: a tolerance-band distance
		/// test, a numeric-label test, and finally the closest entry recorded in m_htDiffList.
		/// </summary>
		string GetInstPickup( CManagedLibAccTripSS lvsstLib, string InstPickup )
		{
			// An empty string becomes 0. Text that is not a valid XML number makes XmlConvert
			// throw, and nothing in this method catches it.
			float fInstPickup = (InstPickup.Length == 0) ? 0 : XmlConvert.ToSingle( InstPickup );
			float fPkg;
			bool bMsg;
			string strVal;

			if ( lvsstLib.Instantaneous.PkupType == DiscreteContinuous.Continuous )
			{
				// A true bMsg makes this log message 41, but the value GetContPkup produced is
				// still returned.
				strVal = GetContPkup( fInstPickup, lvsstLib.Instantaneous.PkupsRange, out bMsg );
				if ( bMsg )
					m_XmlLog.AddItemNode( m_3PMsgs[ 41 ].Name, m_XmlLog.ItemID, "PowerPlot_InstPickup", InstPickup );
				return strVal;
			}

			//  instantaneous pickups; discrete pickups
			m_htDiffList = new Hashtable();

			// PkupsNumList, PkupTolMinList, PkupTolMaxList and PkupsLabelList are read with the
			// same index, so the last three need at least as many entries as the first.
			float l, k, n, m, nPickupTol;
			for ( int i = 0; i < lvsstLib.Instantaneous.PkupsNumList.Count; i++ )
			{
				fPkg = (float)lvsstLib.Instantaneous.PkupsNumList[ i ];

				l = fPkg * ( 1 + lvsstLib.Instantaneous.PkupTolMinList[ i ] / 100f );
				k = fPkg * ( 1 + lvsstLib.Instantaneous.PkupTolMaxList[ i ] / 100f );

				n = Math.Abs( fInstPickup - l );
				m = Math.Abs( fInstPickup - k );
				// When the pickup lies inside [l, k], the mean of the two distances is half the
				// band width, not the distance to fPkg. For example, fPkg 5 with tolerances -10
				// and +10 gives l 4.5 and k 5.5, so a pickup of 5 scores 0.5. With both tolerances
				// 0 the score is simply |pickup - fPkg|.
				nPickupTol = ( n + m ) / 2;
				// Hashtable.Add throws on a repeated label. The table is complete only when the
				// loop finishes without an early return, and only then is it read by
				// GetClosestMatchFromDiffList.
				m_htDiffList.Add( lvsstLib.Instantaneous.PkupsLabelList[ i ], nPickupTol );
				if ( nPickupTol <= m_Epsilon )
				{
					return lvsstLib.Instantaneous.PkupsLabelList[ i ];
				}
			}

			int a;
			// Covers labels whose text is itself a number that can equal the pickup within
			// m_Epsilon, even when the tolerance score above did not.
			for ( a = 0; a < lvsstLib.Instantaneous.PkupsLabelList.Count; a++ )
			{
				if ( m_GU.IsXmlNumber( lvsstLib.Instantaneous.PkupsLabelList[ a ] ) )
				{
					fPkg = XmlConvert.ToSingle( lvsstLib.Instantaneous.PkupsLabelList[ a ] );
					if ( Math.Abs( fInstPickup - fPkg ) <= m_Epsilon )
					{
						return lvsstLib.Instantaneous.PkupsLabelList[ a ];
					}
				}
			}

			// An empty result logs message 15. Otherwise message 43 is logged and the nearest
			// label is returned anyway.
			strVal = GetClosestMatchFromDiffList();
			if ( strVal == string.Empty )
				m_XmlLog.AddItemNode( m_3PMsgs[ 15 ].Name, m_XmlLog.ItemID, "PowerPlot_InstPickup", InstPickup );
			else
				m_XmlLog.AddItemNode( m_3PMsgs[ 43 ].Name, m_XmlLog.ItemID, "PowerPlot_InstPickup", InstPickup );
			return strVal;
		}

		/// <summary>
		/// Reconciles the source I²t setting with the library's I2tTypes value and returns "NONE",
		/// "OUT", "IN", the library name, or an empty string. For example, source "FIXED" with
		/// I2T_IN returns "IN", and source "NONE" with I2T_INOUT skips the first test and returns
		/// "OUT" at the fourth.
		/// </summary>
		string GetI2t( DraleLix.I2tTypes i2tVal, object pp_i2t, bool ForShortTime, bool OptionChecked )
		{
			string PowerPlotI2t = pp_i2t.ToString().ToUpper().Trim();
			// Strips the "I2T_" prefix, so I2T_INOUT becomes "INOUT". This is the text returned
			// for a FIXED source.
			string STARI2t = i2tVal.ToString().ToUpper().Trim().Replace( "I2T_", "" );

			if ( PowerPlotI2t == "NONE" && i2tVal == I2tTypes.I2T_OUT )
				return "NONE";

			if ( PowerPlotI2t == "FIXED" )
			{
				if ( i2tVal != I2tTypes.I2T_OUT )
					return STARI2t;
				else
					return "OUT";
			}

			// IN is accepted when the library I²t is fixed in or can be switched in.
			if ( PowerPlotI2t == "IN" &&
			  (i2tVal == DraleLix.I2tTypes.I2T_IN || i2tVal == DraleLix.I2tTypes.I2T_INOUT) )
				return "IN";

			if ( ( PowerPlotI2t == "OUT" || PowerPlotI2t == "NONE") &&
				( i2tVal == I2tTypes.I2T_OUT || i2tVal == I2tTypes.I2T_INOUT) )
				return "OUT";

			// An unmatched pair is logged only when OptionChecked is set, and ForShortTime picks
			// message 17 or 18. The description removes only "I2T", so I2T_IN appears as "_IN".
			if ( OptionChecked )
			{
				if ( ForShortTime )
					m_XmlLog.AddItemNode( m_3PMsgs[ 17 ].Name, m_XmlLog.ItemID, "Description", string.Format( "PowerPlotI2t = {0} and STARI2t = {1}", PowerPlotI2t, i2tVal.ToString().Replace( "I2T", "" ) ) );
				else
					m_XmlLog.AddItemNode( m_3PMsgs[ 18 ].Name, m_XmlLog.ItemID, "Description", string.Format( "PowerPlotI2t = {0} and STARI2t = {1}", PowerPlotI2t, i2tVal.ToString().Replace( "I2T", "" ) ) );
			}

			return string.Empty;
		}

		/// <summary>
		/// Finds the library band label for a long-time, short-time or ground band. Continuous
		/// bands are parsed and returned as numbers. Discrete bands go through a first label pass
		/// with model-specific rules and exact matching, then a second pass of synonyms, suffix
		/// stripping and numeric equality.
		/// </summary>
		string GetBand( CManagedLibAccTripSS lvsstLib, LVSSTBands bandtype, string pp_band, string i2t, bool OptionChecked )
		{
			try
			{
				float fBand, fBand2;
				DraleLix.DiscreteContinuous DType = DiscreteContinuous.Discrete;
				StringCollection BandLabelList = null;
				bool bIsBandNum = true;

				fBand = 0;
				fBand2 = -1;

				// Any other bandtype leaves BandLabelList null. Unless pp_band is "N/A" or empty,
				// the loop below then throws, and the outer catch logs message 19 and returns an
				// empty string.
				switch ( bandtype )
				{
					case LVSSTBands.LongTime :
						BandLabelList = lvsstLib.LongTime.BandsLabelList;
						DType = lvsstLib.LongTime.BandType;
						break;

					case LVSSTBands.ShortTime :
						BandLabelList = lvsstLib.ShortTime.BandsLabelList;
						DType = lvsstLib.ShortTime.BandType;
						break;

					case LVSSTBands.Ground :
						BandLabelList = lvsstLib.Ground.BandsLabelList;
						DType = lvsstLib.Ground.BandType;
						break;
				}

				if ( DType == DraleLix.DiscreteContinuous.Continuous )
				{
					// continous
					try
					{
						// Cycle values are converted to seconds. "12 CY" becomes 12, which is
						// divided by m_Frequency; at a frequency of 60 the result is 0.2.
						if ( pp_band.ToUpper().IndexOf( "CY" ) >= 0 )
						{
							fBand = XmlConvert.ToSingle( pp_band.ToUpper().Replace( " ", "" ).Replace( "CY", "" ).Trim() );
							fBand /= m_Frequency;

							return m_GU.CXmlString( fBand );
						}
						else
						{
							// The parse here only validates the value, and the cleaned text is
							// returned unchanged. Every 'S' is removed, so "0.3 S" returns "0.3",
							// while a value that fails to parse falls into the catch below.
							fBand = XmlConvert.ToSingle( pp_band.ToUpper().Replace( " ", "" ).Replace( "S", "" ).Trim() );

							return pp_band.ToUpper().Replace( " ", "" ).Replace( "S", "" ).Trim();
						}
					}
					catch ( Exception )
					{
						// this is actually an error but will be ignored in this particular case
						if ( OptionChecked )
							m_XmlLog.AddItemNode( m_3PMsgs[ 19 ].Name, m_XmlLog.ItemID, "Description", string.Format( "This is for PowerPlot {0} Band which has the value = {1}", bandtype.ToString(), pp_band ) );

						return string.Empty;
					}
				}
				else
				{
					// discrete
					if ( pp_band.Trim().ToUpper() == "N/A" || pp_band.Trim().ToUpper() == string.Empty )
					{
						return string.Empty;
					}
				}

				// Labels are visited in list order, and all rules in this loop run for one label
				// before the next label is tried. A special rule on an earlier label therefore
				// wins over an exact match on a later one.
				for ( int i = 0; i < BandLabelList.Count; i++ )
				{
					try
					{
						// bIsBandNum is recomputed for every label, although only the label side
						// changes between iterations.
						if ( m_GU.IsNumber(pp_band.Trim().ToUpper().Replace(" ", "").Replace("S", "")) )
							bIsBandNum = true;
						else
							bIsBandNum = false;

						if ( bIsBandNum )
						{
							fBand = XmlConvert.ToSingle( pp_band.Trim().ToUpper().Replace( " ", "" ).Replace( "S", "" ) );

							// Strips decoration so that a label's number can be compared. For
							// example, "0.3 (I^2t)" becomes "0.3(I^2T)" and then "0.3". A label
							// with no digits left gives -1, which cannot equal a parsed band.
							var strValue = BandLabelList[ i ].Trim().ToUpper().Replace(" ", "").Replace("S", "").Replace("FIXED", "").Replace("I^2T", "").Replace("(", "").Replace(")", "").Replace("I2T", "");
							if ( strValue.Length > 0 )
								fBand2 = XmlConvert.ToSingle( strValue );
							else
								fBand2 = -1;
						}
					}
					catch ( Exception )
					{
						// Setting the pair to -1 and 0 keeps the fBand == fBand2 tests below from
						// matching after a failed parse.
						bIsBandNum = false;
						fBand = -1;
						fBand2 = 0;
					}


					// For this single manufacturer and model pair, numeric source bands 0.1 to 0.4
					// map to named labels. pp_band is compared as trimmed text, so "0.10" does not
					// match "0.1".
					if ( lvsstLib.mfr == "Westinghouse" && lvsstLib.model == "Navy ACB-4000HR" )
					{
						if(pp_band.Trim()=="0.1" && BandLabelList[i].ToUpper().Trim()=="MIN")
						{
							return BandLabelList[i];
						}
						if(pp_band.Trim()=="0.2" && BandLabelList[i].ToUpper().Trim()=="INT")
						{
							return BandLabelList[i];
						}
						if(pp_band.Trim()=="0.3" && BandLabelList[i].ToUpper().Trim()=="NORMAL MAX")
						{
							return BandLabelList[i];
						}
						if(pp_band.Trim()=="0.4" && BandLabelList[i].ToUpper().Trim()=="SPECIAL")
						{
							return BandLabelList[i];
						}
					}

					// ------------------------------------------------------
					// Importing Sensitrip III device will put a reset fixed band in the long time flat band. Exclude such option if device is setup ad I^2T.
					// ------------------------------------------------------
					if ( lvsstLib.mfr == "Siemens" )
					{
						// For these three models the I²t state decides the label. When I²t is not
						// "IN", a numeric match is taken only from labels without "I^2t". When it
						// is "IN", only labels containing it qualify. IndexOf("I^2t") is
						// case-sensitive and checks the original label text.
						if ((lvsstLib.model == "Sensitrip III-JD") || (lvsstLib.model == "3WN1/5, 3WS1 (4JD, 6JE)") || 
							(lvsstLib.model == "3WN1/5, 3WS1 (6JC)"))
						{
							if ( i2t != "IN" )
							{
								if ( fBand == fBand2 && BandLabelList[ i ].IndexOf( "I^2t" ) < 0 )
									return BandLabelList[ i ];
							}
							else
							{
								// For this model a "FIXED" source with I²t in picks the first
								// label containing "I^2t", whatever its number.
								if ( lvsstLib.model == "Sensitrip III-JD" && pp_band.ToUpper().Replace( " ", "" ) == "FIXED" && BandLabelList[ i ].IndexOf( "I^2t" ) >= 0 )
									return BandLabelList[ i ];
								if ( fBand == fBand2 && BandLabelList[i].IndexOf( "I^2t" ) >= 0 )
									return BandLabelList[ i ];
							}
						}
					}
					// ------------------------------------------------------

					if ( BandLabelList[ i ].ToUpper().Replace( " ", "" ) == pp_band.ToUpper().Replace( " ", "" ) )
					{
						// Exact match after upper-casing both sides and removing all spaces.
						return BandLabelList[ i ];
					}
				}

				// Runs only when the first pass found nothing. pp_band is trimmed and upper-cased
				// but keeps its inner spaces, while spaces are removed from the label, so a source
				// value with inner spaces can match only the later rules that compare without
				// them.
				for ( int i = 0; i < BandLabelList.Count; i++ )
				{
					if ( pp_band.Trim().ToUpper() == "INT" && BandLabelList[ i ].ToUpper().Replace( " ", "" ) == "INTERMEDIATE" )
					{
						return BandLabelList[ i ];
					}
					else if ( pp_band.Trim().ToUpper() == "INTERMEDIATE" && BandLabelList[ i ].ToUpper().Replace( " ", "" ) == "INT" )
					{
						return BandLabelList[ i ];
					}
					else if ( pp_band.Trim().ToUpper() == "MIN" && BandLabelList[ i ].ToUpper().Replace( " ", "" ) == "MINIMUM" )
					{
						return BandLabelList[ i ];
					}
					else if ( pp_band.Trim().ToUpper() == "MINIMUM" && BandLabelList[ i ].ToUpper().Replace( " ", "" ) == "MIN" )
					{
						return BandLabelList[ i ];
					} 
					else if ( pp_band.Trim().ToUpper() == "MAX" && BandLabelList[ i ].ToUpper().Replace( " ", "" ) == "MAXIMUM" )
					{
						return BandLabelList[ i ];
					}
					else if ( pp_band.Trim().ToUpper() == "MAXIMUM" && BandLabelList[ i ].ToUpper().Replace( " ", "" ) == "MAX" )
					{
						return BandLabelList[ i ];
					}
					else if ( pp_band.Trim().ToUpper() == BandLabelList[ i ].ToUpper().Replace( " ", "" ).Replace( "BAND", "" ) )
					{
						// For example, the label "Max Band" becomes "MAXBAND" and then "MAX",
						// which matches the source "MAX".
						return BandLabelList[ i ];
					}
					else if ( pp_band.Trim().ToUpper() == BandLabelList[ i ].ToUpper().Replace( " ", "" ).Replace( "CURVE", "" ) )
					{
						return BandLabelList[ i ];
					}
					else if( pp_band.Trim().ToUpper() == BandLabelList[i].ToUpper().Replace( " ", "" ).Replace( "INST", "0" ) )
					{//siemens instantaneous
						return BandLabelList[ i ];
					}
					else if ( pp_band.Trim().ToUpper() == "INST" && BandLabelList[i].ToUpper().Replace(" ", "") == "I" )
					{
						return BandLabelList[i];
					}
					else if( pp_band.Trim().ToUpper()==BandLabelList[i].ToUpper().Trim().Replace("MIN","").Replace("(","").Replace(")","").Replace(" ","") )
					{
						return BandLabelList[i];
					}
					else if( pp_band.Trim().ToUpper()==BandLabelList[i].ToUpper().Trim().Replace("MAX","").Replace("(","").Replace(")","").Replace(" ","") )
					{
						return BandLabelList[i];
					}
					else if( pp_band.Trim().ToUpper()==BandLabelList[i].ToUpper().Trim().Replace("INT","").Replace("(","").Replace(")","").Replace(" ","") )
					{
						return BandLabelList[i];
					}
					else if( pp_band.Trim().ToUpper()=="MIN" && BandLabelList[i].ToUpper().Replace(" ","")=="MIN(1)")
					{//siemens
						return BandLabelList[i];
					}
					else if ( pp_band.Trim().ToUpper() == "INT" && BandLabelList[ i ].ToUpper().Replace( " ", "" ) == "INT(2)")
					{//siemens
						return BandLabelList[ i ];
					}

					else if ( pp_band.Trim().ToUpper() == "MAX" && BandLabelList[ i ].ToUpper().Replace( " ", "" ) == "MAX(3)" )
					{//siemens
						return BandLabelList[ i ];
					}

					// bIsBandNum is not recomputed in this loop. It keeps its last value from the
					// first pass, and a FormatException here turns it off for every remaining
					// label.
					try
					{
						if ( bIsBandNum )
						{
							fBand = XmlConvert.ToSingle(pp_band.Trim().ToUpper().Replace("S", ""));
							fBand2 = XmlConvert.ToSingle(BandLabelList[i].ToUpper().Trim().Replace("S", ""));
						}
					}
					catch ( FormatException )
					{
						bIsBandNum = false;
						fBand = -1;
						fBand2 = 0;
					}

					// Float equality is exact. For example, the source "0.3s" and the label "0.30"
					// both parse to 0.3, so "0.30" is returned.
					if ( fBand == fBand2 )
					{
						return BandLabelList[ i ];
					}
				}
			}
			catch ( Exception exc )
			{
				// this is actually an error but will be ignored in this particular case
				if ( OptionChecked )
					m_XmlLog.AddItemNode( m_3PMsgs[ 19 ].Name, m_XmlLog.ItemID, "Description", string.Format( "This is for {0} band and the Error Message = {1}", bandtype.ToString(), exc.Message ) );

				// Any exception in the search ends it with an empty string, and message 19 carries
				// the exception text when OptionChecked is set.
				return string.Empty;
			}

			// this is actually an error but will be ignored in this particular case
			if ( OptionChecked )
				m_XmlLog.AddItemNode( m_3PMsgs[ 19 ].Name, m_XmlLog.ItemID, "Description", string.Format( "This is for PowerPlot {0} Band which has the value = {1}", bandtype.ToString(), pp_band ) );

			// Reached only when neither pass matched.
			return string.Empty;
		}

		/// <summary>
		/// Looks up the mapping row for a solid-state, thermal-magnetic or MCP element and returns
		/// the '|'-separated fields decoded from column 7 of the first row. It returns null on a
		/// lookup error, when no row matches, when PP_LTBand is set, or for an LVSolid element
		/// whose PP_TDType is not SST.
		/// </summary>
		protected string[] GetLVSSTProps( DataRow r, PPElements ppType )
		{
			String strCmd, strMfr, strTripType;
			OleDbCommand objCom;
			OleDbDataReader dr;
			byte[] stringData;
			Int32 startIndex;
			string[] sValues;

			string sIndexFilter, sRatingPlug, strSensor;

			try
			{
				if (ppType == PPElements.TMag)
				{
					strTripType = string.Empty;
					// sIndexFilter is only the readable text for the "no row" log message. The
					// query uses OleDb '?' parameters, which bind by position, so the AddWithValue
					// order must follow the markers.
					sIndexFilter = string.Format("PP_MFR = '{0}' AND PP_TDType = 'TM' AND PP_Model = '{1}' AND PP_Sensor = '{2}'", r[1].ToString().Replace(" ", ""),
					  r[2].ToString().Replace(" ", ""), r[3].ToString().Replace(" ", ""));

					strCmd = "SELECT * FROM [LVSST] WHERE (PP_MFR = ? AND PP_TDType = 'TM' AND PP_Model = ? AND PP_Sensor = ?)";
					objCom = new OleDbCommand(strCmd, m_conMap);
					objCom.Parameters.AddWithValue("PP_MFR", r[1].ToString().Replace(" ", ""));
					objCom.Parameters.AddWithValue("PP_Model", r[2].ToString().Replace(" ", ""));
					objCom.Parameters.AddWithValue("PP_Sensor", r[3].ToString().Replace(" ", ""));

					// m_conMap is shared with the other lookups. If it is already open, Open
					// throws, and the catch below reports the error and returns null.
					m_conMap.Open();

					dr = objCom.ExecuteReader();
					stringData = null;
				}
				else if (ppType == PPElements.MCP)
				{
					strTripType = string.Empty;
					sIndexFilter = string.Format("PP_MFR = '{0}' AND PP_TDType = 'MCP' AND PP_Model = '{1}' AND PP_Sensor = '{2}'", r[1].ToString().Replace(" ", ""),
					  r[2].ToString().Replace(" ", ""), r[3].ToString().Replace(" ", ""));

					strCmd = "SELECT * FROM [LVSST] WHERE (PP_MFR = ? AND PP_TDType = 'MCP' AND PP_Model = ? AND PP_Sensor = ?)";
					objCom = new OleDbCommand(strCmd, m_conMap);
					objCom.Parameters.AddWithValue("PP_MFR", r[1].ToString().Replace(" ", ""));
					objCom.Parameters.AddWithValue("PP_Model", r[2].ToString().Replace(" ", ""));
					objCom.Parameters.AddWithValue("PP_Sensor", r[3].ToString().Replace(" ", ""));

					m_conMap.Open();

					dr = objCom.ExecuteReader();
					stringData = null;
				}
				else
				{
					strMfr = r[1].ToString().Replace(" ", "");

					// One manufacturer name is replaced by the name the mapping table stores
					// before the query runs.
					if (strMfr.ToUpper() == "SACE")
						strMfr = "ABB";

					strTripType = string.Empty;

					sRatingPlug = r[4].ToString().Replace(" ", "");

					// When the rating-plug column reads "NONE", column 5 supplies the sensor value
					// instead.
					if (sRatingPlug.ToUpper() == "NONE")
						sRatingPlug = r[5].ToString().Replace(" ", "");

					strSensor = "PP_MFR = '{0}' AND PP_Model = '{1}' AND PP_TYPE = '{2}' AND PP_Sensor = '{3}'";

					sIndexFilter = string.Format(strSensor, strMfr, r[2].ToString().Replace(" ", ""), r[3].ToString().Replace(" ", ""), sRatingPlug);

					strCmd = "SELECT * FROM [LVSST] WHERE (PP_MFR = ? AND PP_Model = ? AND PP_TYPE = ? AND PP_Sensor = ?)";
					objCom = new OleDbCommand(strCmd, m_conMap);
					objCom.Parameters.AddWithValue("PP_MFR", strMfr);
					objCom.Parameters.AddWithValue("PP_Model", r[2].ToString().Replace(" ", ""));
					objCom.Parameters.AddWithValue("PP_TYPE", r[3].ToString().Replace(" ", ""));
					objCom.Parameters.AddWithValue("PP_Sensor", sRatingPlug);
					m_conMap.Open();

					dr = objCom.ExecuteReader();
					stringData = null;
				}
			}
			catch ( Exception exc )
			{
				MessageBox.Show( string.Format( "Unexpected error message: {0}\r\n\r\nAll elements may not be created.", exc.Message ), string.Format( "{0}: GetLVSSTProps", m_AppName ), MessageBoxButtons.OK, MessageBoxIcon.Error );
				if ( m_conMap.State == ConnectionState.Open )
					m_conMap.Close();
				return null;
			}


			if ( !dr.HasRows )
			{
				// Message 7 records the row ID and the filter text, so the failed lookup can be
				// traced.
				m_XmlLog.AddItemNode( m_3PMsgs[ 7 ].Name, r[ 0 ].ToString(), "PowerPlot_Params", sIndexFilter );
				dr.Close();
				m_conMap.Close();
				return null;
			}

			sValues = null;

			string sLTBand = string.Empty, sTDType = string.Empty;
			// Only the first matching row is read, and any others are ignored without a log entry.
			dr.Read();

			sLTBand = m_GU.stringReader( dr[ "PP_LTBand" ] );
			sTDType = m_GU.stringReader( dr[ "PP_TDType" ] );
			// A non-empty PP_LTBand makes the row unusable, so message 8 is logged and null is
			// returned.
			if ( sLTBand.Length > 0 )
			{
				m_XmlLog.AddItemNode( m_3PMsgs[ 8 ].Name, r[ 0 ].ToString(), "LTBand", sLTBand );
				sValues = null;
			}
			else if ( sTDType.ToUpper().Trim() != "SST" && ppType == PPElements.LVSolid )
			{
				m_XmlLog.AddItemNode( m_3PMsgs[ 9 ].Name, r[ 0 ].ToString(), string.Empty, string.Empty );
				sValues = null;
			}
			else
			{
				stringData = null;
				// GetBytes with a null buffer returns the field length. That length sizes the
				// array, and the second call then copies the bytes.
				startIndex = (int) dr.GetBytes( 7  /* LVSST lib Offset */, 0, stringData, 0, 0 );
				stringData = new byte[ startIndex ];
				dr.GetBytes( 7  /* LVSST lib Offset */, 0, stringData, 0, startIndex );

				strTripType = DecodeSTARRef( stringData );
				// Callers read the fields by position. The split yields at least one element, even
				// for empty text.
				sValues = strTripType.Split( '|' );
			}

			dr.Close();
			m_conMap.Close();

			// The command is disposed only on this path. The earlier returns close the reader and
			// connection but leave objCom undisposed.
			objCom.Dispose();
			objCom = null;

			return sValues;
		}

		/// <summary>
		/// To accommodate the TM conversion
		///     ImportTM - creates the TM and the LV CB
		/// </summary>

		bool ImportTM()
		{
			// Returns true when there is no TMag table or every row has been handled. It returns
			// false when CreateLVSST fails or an exception stops the loop, and elements already
			// appended stay in m_ChangeCmds and m_LayoutCmds.
			try
			{
				if ( !m_dsPPReps.Tables.Contains( PPElements.TMag.ToString() ) )
					return true;

				m_XmlLog.Type3P_ID = PPElements.TMag.ToString();
				DataTable dt = m_dsPPReps.Tables[ PPElements.TMag.ToString() ];
				// Locators are reset only when there are rows. RestoreY runs after the loop.
				if ( dt.Rows.Count > 0 )
					m_DevLoc.ResetDevLocators();

				ETLVCB lvcb;
				string[] sLibData;
				CManagedLibAccTripTM lvsstLib;
				LibAccResult iRetVal;
				XmlNode eET;
				string sInstType, sInstPkg, sClosestMatch;

				float fPkg, fTrip, fDiff;
				bool bMsg, bTripFound;

				bool bFound;
				string sLibHeaderError = string.Empty;

				foreach ( DataRow r in dt.Rows )
				{
					if ( HasCustomLabel( PPElements.TMag, r[ 0 ].ToString() ) ) continue;

					// These rows are built as solid-state devices instead. A CreateLVSST failure
					// ends the whole import with false.
					if ( ModelTMAsLVSST( r ) == true )
					{
						m_XmlLog.AddItemNode( m_3PMsgs[ 55 ].Name, r[ 0 ].ToString(), string.Empty, string.Empty );
						if ( CreateLVSST( r, PPElements.TMag ) == false )
							return false;
						continue;
					}

					sLibData = GetTMProps( r );

					if ( sLibData == null )
						continue;

					lvcb = new ETLVCB();
					lvcb.ValidateProps = true;

					lvsstLib = new CManagedLibAccTripTM();

					lvcb.ID = r[ 0 ].ToString();
					// Rows without a device node are skipped. The node's child 9 and child 10
					// texts later supply kA and kV.
					XmlNode txWinding = GetPLTDevice( PPElements.TMag, r[ 0 ].ToString() );
					if ( txWinding == null )
						continue;

					bFound = ElementExistsInNORRITIX( E_Num.norritixLVCB, lvcb.ID, out eET, out string strETID, out string strIID );
					// DupIDChecker can change the ID and clear bFound. The result also becomes
					// m_XmlLog.ItemID, which later log calls, including the closest-match
					// messages, use.
					m_XmlLog.ItemID = lvcb.ID = DupIDChecker( strETID, PPElements.TMag, txWinding, ref bFound );
					if ( bFound == false )
						eET = null;

					lvcb.TripDeviceTypeName = lvcb.TripDeviceTypeNameOptions( LVCBTripDevices.Thermal );

					lvsstLib.mfr = lvcb.TripDeviceMFR = sLibData[ 0 ];
					lvsstLib.model = lvcb.TripDeviceModel = sLibData[ 1 ];
					lvsstLib.TMID = lvcb.TripDeviceSizeID = sLibData[ 2 ];

					// A failed library load logs message 5, and that row produces no element.
					iRetVal = lvsstLib.ApplyLibData();
					if ( iRetVal != LibAccResult.Success )
					{
						m_XmlLog.AddItemNode( m_3PMsgs[ 5 ].Name, lvcb.ID, "MessageFromLibAccessor", iRetVal.ToString() );
					}
					else
					{
						if ( lvsstLib.Thermal.Adjust == true )
							lvcb.ThermalMagThermalTrip = "100";

						// INST TYPE
						sInstType = r[ 4 ].ToString().Trim().ToUpper();

						// This only logs a mismatch: the source INST type still decides what
						// follows.
						if ( lvsstLib.Magnetic.MagType == FixedAdjustType.Fixed && sInstType != "FIXED" )
						{
							m_XmlLog.AddItemNode( m_3PMsgs[ 45 ].Name, lvcb.ID, "PowerPlot_InstType", sInstType );
						}

						if ( sInstType == "FIXED" )
						{
							lvcb.ThermalMagMagTrip = "0";
						}
						else
						{
							// INST PKG
							sInstPkg = m_GU.stringReader( r[ 5 ] );
							if ( sInstPkg.Trim().Length > 0 )
								fPkg = XmlConvert.ToSingle( sInstPkg );
							else
								fPkg = 0;

							// Converts the source pickup into the library's units. For example,
							// with an Amp of 400 and a pickup of 800, Primary gives 2 and Percent
							// gives 200. Any other unit leaves the value unchanged.
							switch (lvsstLib.AmpsUnit)
							{
								case AmpsUnits.Primary:
									fPkg /= lvsstLib.Amp;
									break;

								case AmpsUnits.Percent:
									fPkg = fPkg * 100 / lvsstLib.Amp;
									break;
							}

							if ( lvsstLib.Magnetic.MagType == FixedAdjustType.Continuous )
							{
								lvcb.ThermalMagMagTrip = GetContPkup( fPkg, lvsstLib.Magnetic.TripsRange, out bMsg );
								if ( bMsg )
									m_XmlLog.AddItemNode( m_3PMsgs[ 46 ].Name, lvcb.ID, "PowerPlot_InstTrip", sInstPkg );
							}
							else
							{
								// The first trip within m_Epsilon of fPkg wins. TripsNumList and
								// TripsLabelList are read with the same index, and a repeated
								// label makes Add throw.
								m_htDiffList = new Hashtable();
								bTripFound = false;

								for ( int z = 0; z < lvsstLib.Magnetic.TripsNumList.Count; z++ )
								{
									fTrip = lvsstLib.Magnetic.TripsNumList[ z ];
									fDiff = Math.Abs( fPkg - fTrip );
									m_htDiffList.Add( lvsstLib.Magnetic.TripsLabelList[ z ], fDiff );
									if ( fDiff <= m_Epsilon )
									{
										lvcb.ThermalMagMagTrip = m_GU.CXmlString( lvsstLib.Magnetic.TripsNumList[ z ] );
										lvcb.ThermalMagMagTrip_Label = lvsstLib.Magnetic.TripsLabelList[ z ];
										bTripFound = true;
										break;
									}
								}

								if ( !bTripFound )
								{
									for ( int a = 0; a < lvsstLib.Magnetic.TripsLabelList.Count; a++ )
									{
										if ( m_GU.IsXmlNumber( lvsstLib.Magnetic.TripsLabelList[ a ] ) )
										{
											fTrip = XmlConvert.ToSingle( lvsstLib.Magnetic.TripsLabelList[ a ] );
											if ( Math.Abs( fPkg - fTrip ) <= m_Epsilon )
											{
												// The value comes from TripsNumList at the index of
												// the matching label, not from the parsed label
												// text.
												lvcb.ThermalMagMagTrip = m_GU.CXmlString( lvsstLib.Magnetic.TripsNumList[ a ] );
												lvcb.ThermalMagMagTrip_Label = lvsstLib.Magnetic.TripsLabelList[ a ];
												bTripFound = true;
												break;
											}
										}
									}

									if ( !bTripFound )
									{
										sClosestMatch = GetClosestMatchFromDiffList();
										if ( sClosestMatch == string.Empty )
											m_XmlLog.AddItemNode( m_3PMsgs[ 48 ].Name, m_XmlLog.ItemID, "PowerPlot_InstTrip", sInstPkg );
										else
											m_XmlLog.AddItemNode( m_3PMsgs[ 47 ].Name, m_XmlLog.ItemID, "PowerPlot_InstTrip", sInstPkg );
										// A closest match sets only the label. ThermalMagMagTrip
										// keeps whatever value it had.
										lvcb.ThermalMagMagTrip_Label = sClosestMatch;
									}
								}
							}
						}

						// UDPhasekA is copied into the ground and every total fault-current field,
						// so they all take the device's kA value.
						lvcb.SystemCalculated = XmlConvert.ToString( (sbyte) 1 );
						//Update the Base kV from the CTARR Connected device value
						lvcb.BasekV = GetkV( txWinding.ChildNodes[ 10 ].InnerText);
						lvcb.UDPhasekA = GetkA( txWinding.ChildNodes[ 9 ].InnerText);
						lvcb.UDGroundkA = lvcb.UDPhasekA;
						lvcb.SymRMS = XmlConvert.ToString( (sbyte) 1 );
						lvcb.TotalSym3PhasekA = lvcb.UDPhasekA;
						lvcb.TotalSymLGkA = lvcb.UDPhasekA;
						lvcb.TotalAsym3PhasekA = lvcb.UDPhasekA;
						lvcb.TotalAsymLGkA = lvcb.UDPhasekA;
						// ^ to match MRE defaults

						lvcb.AddComment( GetComment( PPElements.TMag, r ) );

						// An existing element is modified and checked against the library header.
						// A mismatch stores the header error and sets trip-device state 2. A new
						// element is added at the current locator position, with IID and ExtRef
						// taken from the lookup.
						if ( bFound )
						{
							lvcb.PdeAction = PdeActionType.Modify.ToString();

							sLibHeaderError = LogLVCBAndTDMismatch(eET, lvcb);
							if (sLibHeaderError.Length > 0)
							{
								lvcb.LibHeaderData = sLibHeaderError;
								lvcb.CBTripDeviceState = XmlConvert.ToString((sbyte)2);
							}

							m_ChangeCmds.Append( lvcb.PDERowExchange );
						}
						else
						{
							lvcb.PdeAction = PdeActionType.Add.ToString();
							lvcb.LocX = XmlConvert.ToString( m_DevLoc.LocX );
							lvcb.LocY = XmlConvert.ToString( m_DevLoc.LocY );
							lvcb.IID = strIID;
							lvcb.ExtRef = strIID;

							m_LayoutCmds.Append( lvcb.PDERowExchange );
						}

						lvsstLib = null;
						lvcb = null;
					}
				}
				m_DevLoc.RestoreY();
				return true;
			}
			catch ( Exception exc )
			{
				// The message box reports the error, and the rest of the rows are not processed.
				MessageBox.Show( string.Format( "Unexpected error message: {0}\r\n\r\nData transfer failed.", exc.Message ), string.Format( "{0}: ImportTM", m_AppName ), MessageBoxButtons.OK, MessageBoxIcon.Error );
				return false;
			}
		}

		/// <summary>
		/// Returns true only when the manufacturer, with spaces removed, equals the single string
		/// checked below and the model, with spaces removed, is one of the four names.
		/// </summary>
		bool ModelTMAsLVSST( DataRow r )
		{
			// PP has GE TM in the following frames.  These are actually modelled as LVSST devices
			// GE SE, SF, SG, SK

			string[] sGE_ModelNames = { "SE", "SF", "SG", "SK" };

			if ( r[ 1 ].ToString().Replace( " ", "" ) == "GeneralElectric" )
			{
				if ( Array.IndexOf( sGE_ModelNames, r[ 2 ].ToString().Replace( " ", "" ) ) >= 0 )
					return true;
				else
					return false;
			}

			return false;
		}

		/// <summary>
		/// Looks up the TM mapping row by manufacturer, type and trip, and returns the
		/// '|'-separated fields decoded from column 3. ImportTM reads fields 0 to 2 as
		/// manufacturer, model and size ID. It returns null on a query error or when no row
		/// matches.
		/// </summary>
		string[] GetTMProps( DataRow r )
		{
			String strCmd;
			OleDbCommand objCom;
			OleDbDataReader dr;
			byte[] stringData;
			Int32 startIndex;
			int iNumRows;
			string[] sValues;
			string strOut = string.Empty;
			string sIndexFilter;

			try
			{
				strOut = string.Empty;

				sIndexFilter = string.Format( "PP_MFR = '{0}' AND PP_Type = '{1}' AND PP_Trip = '{2}'", r[ 1 ].ToString().Replace( " ", "" ),
					r[ 2 ].ToString().Replace( " ", "" ), r[ 3 ].ToString().Replace( " ", "" ) );

				strCmd = "SELECT * FROM [TM] WHERE (PP_MFR = ? AND PP_Type = ? AND PP_Trip = ?)";
				objCom = new OleDbCommand( strCmd, m_conMap );
				objCom.Parameters.AddWithValue( "PP_MFR", r[ 1 ].ToString().Replace( " ", "" ) );
				objCom.Parameters.AddWithValue( "PP_Type", r[ 2 ].ToString().Replace( " ", "" ) );
				objCom.Parameters.AddWithValue( "PP_Trip", r[ 3 ].ToString().Replace( " ", "" ) );
				m_conMap.Open();

				dr = objCom.ExecuteReader();
				stringData = null;
			}
			catch ( Exception exc )
			{
				MessageBox.Show( string.Format( "Unexpected error message: {0}\r\n\r\nAll elements may not be created.", exc.Message ), string.Format( "{0}: GetTMProps", m_AppName ), MessageBoxButtons.OK, MessageBoxIcon.Error );
				if ( m_conMap.State == ConnectionState.Open )
					m_conMap.Close();
				return null;
			}

			if ( !dr.HasRows )
			{
				m_XmlLog.AddItemNode( m_3PMsgs[ 24 ].Name, r[ 0 ].ToString(), "PowerPlot_Params", sIndexFilter );
				dr.Close();
				m_conMap.Close();
				return null;
			}

			iNumRows = 0;
			sValues = null;
			while ( dr.Read() )
			{
				// A second matching row logs message 25 and stops the loop, and the first row's
				// values are the ones returned.
				if ( iNumRows > 0 )
				{
					m_XmlLog.AddItemNode( m_3PMsgs[ 25 ].Name, r[ 0 ].ToString(), "PowerPlot_Params", sIndexFilter );
					break;
				}

				stringData = null;
				startIndex = (int) dr.GetBytes( 3  /* TM lib Offset */, 0, stringData, 0, 0 );
				stringData = new byte[ startIndex ];
				dr.GetBytes( 3  /* TM lib Offset */, 0, stringData, 0, startIndex );

				strOut = DecodeSTARRef( stringData );
				sValues = strOut.Split( '|' );
				iNumRows++;
			}
			dr.Close();
			m_conMap.Close();

			objCom.Dispose();
			objCom = null;

			return sValues;
		}

	}
}
