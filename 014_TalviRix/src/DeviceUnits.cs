using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace TalviRix
{
    /// <summary>
    /// Attribute that tags a member as a weight. Results come back through the ref arguments, and
    /// the converter always returns an empty string.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Method)]
    public class NorritixWeightUnit : NorritixUnits
    {
        public NorritixWeightUnit() : base() {}
        public NorritixWeightUnit(string unit)
            : base()
        {
            this.unit = unit;
            name = "Weight";
        }

        /// <summary>
        /// Get the list of possible values this unit type can be
        /// </summary>
        [XmlIgnore]
        public override List<string> List
        {
            get
            {
                // A new list is built on each read, so a caller changing it never affects later
                // reads. Only these two spellings, "lb" and "Kg", are offered.
                return new List<string>() { "lb", "Kg" };
            }
        }

        /// <summary>
        /// String representation of this unit type
        /// </summary>
        public override string ToString()
        {
            return "Weight";
        }

        /// <summary>
        /// Perform actions specific to the unit, the base class would control the all unit type conversions
        /// </summary>
        protected override string UnitSpecificConvert(ref string v, ref string u)
        {
            // already in a unit we want
            if (u.Trim().Equals(unit))
            {
                // The target unit already matches, so v is left untouched. The check is
                // case-sensitive: "Kg" and "kg" do not match each other.
                return string.Empty;
            }

            bool needsCommon = false;
            double value;
            // Only lowercase "lb" and "kg" have a case here. Any other spelling, such as "Kg" from
            // List, goes to the default branch and is handed to CommonConversion.
            switch (u.Trim())
            {
                case "lb":
                    if (unit.Equals("kg", StringComparison.OrdinalIgnoreCase))
                    {
                        if (double.TryParse(v, out value))
                        {
                            // For example, 22.0462262185 becomes 10. ToString uses the current
                            // culture, so the decimal separator can vary.
                            v = (value = value / 2.20462262185).ToString();
                        }
                        else
                        {
                            // Text that does not parse as a number is handed to CommonConversion
                            // with the target unit.
                            needsCommon = true;
                        }
                    }

                    break;
                case "kg":
                    if (unit.Equals("lb"))
                    {
                        if (double.TryParse(v, out value))
                        {
                            // For example, 10 becomes 22.0462262185.
                            v = (value = value * 2.20462262185).ToString();
                        }
                        else
                        {
                            needsCommon = true;
                        }
                    }

                    break;
                default:
                    needsCommon = true;
                    break;
            }

            if (needsCommon)
            {
                // v and u are passed by ref, so whatever CommonConversion writes becomes the
                // result.
                CommonConversion(ref v, ref u, unit);
            }

            return string.Empty;
        }

        /// <summary>
        /// Find the unit in a string
        /// </summary>
        /// <param name="v">v should be the string that we want a unit bound</param>
        /// <param name="unit">the unit that was contained within the string that we found</param>
        public override void FindUnitInString(ref string v, out string unit)
        {
            // init unit to none
            unit = string.Empty;
            // loop through every possible value
            foreach (string str in List)
            {
                // if the string contains this unit
                if (v.ToLower().Contains(str.ToLower()))
                {
                    // store it
                    unit = str;
                }
            }
        }

    }

    /// <summary>
    /// Attribute for unitless values. Its "unit" is the last number found in the text.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Method)]
    public class NorritixNumericalUnit : NorritixUnits
    {
        public NorritixNumericalUnit() : base() {}
        public NorritixNumericalUnit(string unit)
            : base()
        {
            this.unit = unit;
            name = "Numerical";
        }

        /// <summary>
        /// Get the list of possible values this unit type can be
        /// </summary>
        [XmlIgnore]
        public override List<string> List
        {
            get
            {
                return new List<string>();
            }
        }

        /// <summary>
        /// String representation of this unit type
        /// </summary>
        public override string ToString()
        {
            return "Numerical";
        }

        /// <summary>
        /// Perform actions specific to the unit, the base class would control the all unit type conversions
        /// </summary>
        protected override string UnitSpecificConvert(ref string v, ref string u)
        {
            // return the value, there are no units in this sense to deal with here
            return v;
        }

        /// <summary>
        /// Find the unit in a string
        /// </summary>
        /// <param name="v">v should be the string that we want a unit bound</param>
        /// <param name="unit">the unit that was contained within the string that we found</param>
        public override void FindUnitInString(ref string v, out string unit)
        {
            // init
            unit = string.Empty;
            // check nulls sake
            if (string.IsNullOrEmpty(v))
            {
                return;
            }
            // match for numbers for following logic - we'll assume the last number was a number unit
            string exp = @"(\d+(\.\d+)?)(?!.*\d+(\.\d+)?)";
            System.Text.RegularExpressions.Regex reg = new System.Text.RegularExpressions.Regex(exp, System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            System.Text.RegularExpressions.Match match = reg.Match(v);
            if (match.Success)
            {
                unit = match.Value;
            }
        }
    }

}
