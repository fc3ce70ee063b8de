namespace TALROREN
{
	using System;
	using System.ComponentModel;
	using System.Windows.Forms.Design;
	using System.Globalization;


    /// <summary>
    /// Maps a console state among its localized label, its numeric code and the enum value. The
    /// three static arrays are parallel: index i of each describes the same state, so they must
    /// keep the same length and order.
    /// </summary>
    public class ConsoleStateConverter : TypeConverter
    {
		
		public ConsoleStateConverter()
		{
            // The tables are static and filled by the first instance only, so labels are localized
            // once and later instances reuse them.
            if (strValues == null)
            {
                // Initialize the standard string values to return
                string[] strvals = 
            {
                Module1.FormatValueStatusText(ConsoleStateEnum_CLR.Active),
                Module1.FormatValueStatusText(ConsoleStateEnum_CLR.Standby),
                Module1.FormatValueStatusText(ConsoleStateEnum_CLR.NotAvailable),
                Module1.FormatValueStatusText(ConsoleStateEnum_CLR.NotEquipped),
                Module1.FormatValueStatusText(ConsoleStateEnum_CLR.HomeOn)
            };
                strValues = strvals;
            }

            if (enumValues == null)
            {
                // Initialize the standard enum values to return
                ConsoleStateEnum_CLR[] enumvals = 
            {
                ConsoleStateEnum_CLR.Active,
                ConsoleStateEnum_CLR.Standby,
                ConsoleStateEnum_CLR.NotAvailable,
                ConsoleStateEnum_CLR.NotEquipped,
                ConsoleStateEnum_CLR.HomeOn
            };
                enumValues = enumvals;
            }


            if (intValues == null)
            {
                // Numeric codes in the same order as the enum values: Active is 3, Standby 2,
                // NotAvailable 1, NotEquipped 0 and HomeOn 4.
                int[] intvals = { 3, 2, 1, 0, 4 };

                intValues = intvals;
            }

		}

		public ConsoleStateEnum_CLR DefaultVal()
		{
			// Index 3 is NotEquipped, the same fallback that ConvertFrom uses.
			return(enumValues[3]);
		}

        // Overrides the CanConvertFrom method of TypeConverter.
        // The ITypeDescriptorContext interface provides the context for the
        // conversion. Typically, this interface is used at design time to 
        // provide information about the design-time container.
        public override bool CanConvertFrom(
            ITypeDescriptorContext context,
            System.Type sourceType)
        {
            if (sourceType == typeof(string)
            ||  sourceType == typeof(int))
            {
                return true;
            }
            return base.CanConvertFrom(context, sourceType);
        }

        // Overrides the CanConvertTo method of TypeConverter.
        // The ITypeDescriptorContext interface provides the context for the
        // conversion. Typically, this interface is used at design time to 
        // provide information about the design-time container.
        public override bool CanConvertTo(
            ITypeDescriptorContext context,
            System.Type destinationType)
        {
            if (destinationType == typeof(string)
            ||  destinationType == typeof(int))
            {
                return true;
            }
            return base.CanConvertTo(context, destinationType);
        }

        // Overrides the ConvertFrom method of TypeConverter.
        public override object ConvertFrom(
            ITypeDescriptorContext context,
            System.Globalization.CultureInfo culture,
            object value)
        {
            // A null value, and any string or code not in the tables, becomes NotEquipped.
            if (value == null)
                return ConsoleStateEnum_CLR.NotEquipped;

            if (value.GetType() == typeof(string))
            {
                ConsoleStateEnum_CLR x = ConsoleStateEnum_CLR.NotEquipped;
                // Compares against the localized labels, so text written under another language
                // will not match and falls back to NotEquipped.
                int i = System.Array.IndexOf(strValues, value);
                if (i >= 0)
                {
                    x = enumValues[i];
                }

                return (x);
            }
            else if (value.GetType() == typeof(int))
            {
                ConsoleStateEnum_CLR x = ConsoleStateEnum_CLR.NotEquipped;
                // The code 4 matches at index 4 and gives HomeOn; a code such as 7 has no match
                // and gives NotEquipped.
                int i = System.Array.IndexOf(intValues, value);
                if (i >= 0)
                {
                    x = enumValues[i];
                }

                return (x);
            }
            return base.ConvertFrom(context, culture, value);
        }

        // Overrides the ConvertTo method of TypeConverter.
        public override object ConvertTo(
            ITypeDescriptorContext context,
            System.Globalization.CultureInfo culture,
            object value,
            System.Type destinationType)
        {
            if (destinationType == typeof(string))
            {
                // A value not in the table takes index 0, so it is shown as Active, not as
                // NotEquipped as on the way in.
                int i = System.Array.IndexOf(enumValues, value);
                if (i < 0)
                    i = 0;
                return (strValues[i]);
            }
            else if (destinationType == typeof(int))
            {
                int i = System.Array.IndexOf(enumValues, value);
                if (i < 0)
                    i = 0;
                return (intValues[i]);
            }
            // The following statement added so that any 
            // object that is not one of the recognized types
            // does not result in returning a null value.
            return base.ConvertTo(context,culture,value,destinationType);
        }

		// Overrides the GetStandardValuesSupported method of TypeConverter.
		public override bool GetStandardValuesSupported(
			ITypeDescriptorContext context) 
		{
			return true;
		}
		// Overrides the GetStandardValuesExclusive method of TypeConverter.
		public override bool GetStandardValuesExclusive(
			ITypeDescriptorContext context) 
		{
			// The grid offers only these five states; typed text outside the list is not kept.
			return true;
		}
		// Overrides the GetStandardValues method of TypeConverter.
		public override TypeConverter.StandardValuesCollection GetStandardValues(
			ITypeDescriptorContext context) 
		{
			return new TypeConverter.StandardValuesCollection(enumValues);
		}

        static string[] strValues = null;
        static ConsoleStateEnum_CLR[] enumValues = null;
        static int[] intValues = null;
        static bool setStrings = false;
    }

}
