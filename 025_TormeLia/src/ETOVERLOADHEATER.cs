/*
 * Holds the settings of one overload heater device as string properties, each a named view onto a
 * fixed slot of the inherited m_Props collection. The constructor calls InitProps with
 * "OVERLOADHEATER" before any property can be read, and every accessor relies on that call having
 * set up slots 0 through 51. A static helper turns an OLHClass value into display text, and
 * SetLibHeader packs Manufacturer and Model into the LibHeaderData slot.
 */
using System;
using System.Windows.Forms;
using TELTERIX;

namespace TormeLia
{
   /// <summary>
   /// Every property reads and writes m_Props[n].Val directly, with no parsing or checks, so trip
   /// ranges, time delays and kA values all stay strings; slot numbers run 0 to 51 in declaration
   /// order.
   /// </summary>
   public class ETOVERLOADHEATER : ETCommonProps
   {
      public ETOVERLOADHEATER()
         : base()
      {
         // The key passed here selects the slot set that the index-based accessors below assume,
         // so it must run before any property is used.
         InitProps("OVERLOADHEATER");
      }

      #region ETOVERLOADHEATER Properties

      /// <summary>
      /// Slots 0 to 3 hold the checker fields; shifting any index makes a property read another
      /// slot's stored value, so indexes cannot be renumbered on their own.
      /// </summary>
      public String CheckerInfo
      {
         get { return m_Props[0].Val; }
         set { m_Props[0].Val = value; }
      }

      public String CheckerRemarks
      {
         get { return m_Props[1].Val; }
         set { m_Props[1].Val = value; }
      }

      public String CheckerSC
      {
         get { return m_Props[2].Val; }
         set { m_Props[2].Val = value; }
      }

      public String CheckerSetting
      {
         get { return m_Props[3].Val; }
         set { m_Props[3].Val = value; }
      }

      //-----------------------------------------------------------------------
      // Unit Information
      //-----------------------------------------------------------------------
      public String OverloadType
      {
         // OverloadType is slot 4; the common device fields follow from slot 5, in name order, up
         // to ThermalType at 33.
         get { return m_Props[4].Val; }
         set { m_Props[4].Val = value; }
      }

      //-----------------------------------------------------------------------
      // Common Device Information
      //-----------------------------------------------------------------------
      public String ColdStart
      {
         get { return m_Props[5].Val; }
         set { m_Props[5].Val = value; }
      }

      public String Description
      {
         get { return m_Props[6].Val; }
         set { m_Props[6].Val = value; }
      }

      public String EquipmentName
      {
         get { return m_Props[7].Val; }
         set { m_Props[7].Val = value; }
      }

      public String FDRTag
      {
         get { return m_Props[8].Val; }
         set { m_Props[8].Val = value; }
      }

      public String FLAType
      {
         get { return m_Props[9].Val; }
         set { m_Props[9].Val = value; }
      }

      public String Ground
      {
         get { return m_Props[10].Val; }
         set { m_Props[10].Val = value; }
      }

      public String GroundTimeDelay
      {
         get { return m_Props[11].Val; }
         set { m_Props[11].Val = value; }
      }

      public String GroundTrip
      {
         get { return m_Props[12].Val; }
         set { m_Props[12].Val = value; }
      }

      public String GroundTripRange
      {
         get { return m_Props[13].Val; }
         set { m_Props[13].Val = value; }
      }

      public String HeaterUnit
      {
         get { return m_Props[14].Val; }
         set { m_Props[14].Val = value; }
      }

      public String HotStart
      {
         get { return m_Props[15].Val; }
         set { m_Props[15].Val = value; }
      }

      public String Instantaneous
      {
         get { return m_Props[16].Val; }
         set { m_Props[16].Val = value; }
      }

      public String InstantaneousTimeDelay
      {
         get { return m_Props[17].Val; }
         set { m_Props[17].Val = value; }
      }

      public String InstantaneousTrip
      {
         get { return m_Props[18].Val; }
         set { m_Props[18].Val = value; }
      }

      public String InstantaneousTripRange
      {
         get { return m_Props[19].Val; }
         set { m_Props[19].Val = value; }
      }

      public String Jam
      {
         get { return m_Props[20].Val; }
         set { m_Props[20].Val = value; }
      }

      public String JamTimeDelay
      {
         get { return m_Props[21].Val; }
         set { m_Props[21].Val = value; }
      }

      public String JamTrip
      {
         get { return m_Props[22].Val; }
         set { m_Props[22].Val = value; }
      }

      public String JamTripRange
      {
         get { return m_Props[23].Val; }
         set { m_Props[23].Val = value; }
      }

      public String LoadGID
      {
         get { return m_Props[24].Val; }
         set { m_Props[24].Val = value; }
      }

      public String LoadIID
      {
         get { return m_Props[25].Val; }
         set { m_Props[25].Val = value; }
      }

      public String Manufacturer
      {
         get { return m_Props[26].Val; }
         set { m_Props[26].Val = value; }
      }

      public String Model
      {
         get { return m_Props[27].Val; }
         set { m_Props[27].Val = value; }
      }

      public String OLRTimeDial
      {
         get { return m_Props[28].Val; }
         set { m_Props[28].Val = value; }
      }

      public String Resistance
      {
         get { return m_Props[29].Val; }
         set { m_Props[29].Val = value; }
      }

      public String Thermal
      {
         get { return m_Props[30].Val; }
         set { m_Props[30].Val = value; }
      }

      public String ThermalTrip
      {
         get { return m_Props[31].Val; }
         set { m_Props[31].Val = value; }
      }

      public String ThermalTripRange
      {
         get { return m_Props[32].Val; }
         set { m_Props[32].Val = value; }
      }

      public String ThermalType
      {
         get { return m_Props[33].Val; }
         set { m_Props[33].Val = value; }
      }

      /// <summary>
      /// Maps the two handled classes to fixed labels, e.g. OLHClass.Class20 gives "Class 20". Any
      /// other value shows a message box, which blocks until dismissed, and then returns an empty
      /// string, so callers get "" rather than an exception.
      /// </summary>
      public static string GetOLHClass(OLHClass olhClass)
      {
         // Each matched branch returns at once, so the trailing return is reached only for
         // unmatched values.
         if (olhClass == OLHClass.Class10)
            return "Class 10";
         else if (olhClass == OLHClass.Class20)
            return "Class 20";
         else
            MessageBox.Show("GetOLHClass method of ETOVERLOADHEATER class failed!");

         return string.Empty;
      }

      //-----------------------------------------------------------------------
      // Library
      //-----------------------------------------------------------------------

      public String Tolerance
      {
         // Library fields take slots 34 to 36, between the device fields and the fault data block.
         get { return m_Props[34].Val; }
         set { m_Props[34].Val = value; }
      }

      public String UserDefinedLRC
      {
         get { return m_Props[35].Val; }
         set { m_Props[35].Val = value; }
      }

      public String UserDefinedValue
      {
         get { return m_Props[36].Val; }
         set { m_Props[36].Val = value; }
      }

      #region Fault Data Interface Properties
      // NORRITIX interface Properties for Fault Data Interface
      public String BasekV
      {
         // Fault data fields occupy slots 37 to 49 in name order, from BasekV through UDPhasekA.
         get { return m_Props[37].Val; }
         set { m_Props[37].Val = value; }
      }

      public String FaultArrow3Phase
      {
         get { return m_Props[38].Val; }
         set { m_Props[38].Val = value; }
      }

      public String FaultArrowLG
      {
         get { return m_Props[39].Val; }
         set { m_Props[39].Val = value; }
      }

      public String PinSCkA
      {
         get { return m_Props[40].Val; }
         set { m_Props[40].Val = value; }
      }

      public String SymRMS
      {
         get { return m_Props[41].Val; }
         set { m_Props[41].Val = value; }
      }

      public String SystemCalculated
      {
         get { return m_Props[42].Val; }
         set { m_Props[42].Val = value; }
      }

      public String TotalAsym3PhasekA
      {
         get { return m_Props[43].Val; }
         set { m_Props[43].Val = value; }
      }

      public String TotalAsymLGkA
      {
         get { return m_Props[44].Val; }
         set { m_Props[44].Val = value; }
      }
      public String TotalSym3PhasekA
      {
         get { return m_Props[45].Val; }
         set { m_Props[45].Val = value; }
      }

      public String TotalSymLGkA
      {
         get { return m_Props[46].Val; }
         set { m_Props[46].Val = value; }
      }

      public String UDBasekV
      {
         get { return m_Props[47].Val; }
         set { m_Props[47].Val = value; }
      }

      public String UDGroundkA
      {
         get { return m_Props[48].Val; }
         set { m_Props[48].Val = value; }
      }

      public String UDPhasekA
      {
         get { return m_Props[49].Val; }
         set { m_Props[49].Val = value; }
      }
			#endregion

			// OL2 CurveType
			public String CurveType
			{
				// CurveType is slot 50, placed after the fault data block.
				get { return m_Props[50].Val; }
				set { m_Props[50].Val = value; }
			}

			/// <summary>
			/// Slot 51 is also written by SetLibHeader, so a value set through this property is
			/// replaced the next time that method runs.
			/// </summary>
			public String LibHeaderData
			{
				get { return m_Props[51].Val; }
				set { m_Props[51].Val = value; }
			}


			/// <summary>
			/// Builds the header as Manufacturer then Model, each followed by a pipe; for
			/// Manufacturer "ABC" and Model "X1" the result is "ABC|X1|". It copies the values
			/// current at call time, so call it after both fields are set; later edits do not
			/// update the header.
			/// </summary>
			public void SetLibHeader()
			{
				System.Text.StringBuilder strBldr = new System.Text.StringBuilder();
				// A null value formats as an empty string, so an unset Manufacturer yields a
				// header starting with "|", e.g. "|X1|".
				strBldr.AppendFormat("{0}|", Manufacturer);
				strBldr.AppendFormat("{0}|", Model);
				// Writes the slot directly rather than through LibHeaderData; both paths reach
				// m_Props[51].
				m_Props[51].Val = strBldr.ToString();
			}



      #endregion

   }
}
