/*
 * Turns a value written as text, optionally followed by a unit, into the expected unit held in the
 * unit field. ConvertToNorritixUnits passes plain numbers through. Otherwise Tokenize splits
 * "number unit" and SimilarToNorritixUnit tries to reach the expected unit by rescaling metric
 * prefixes. The derived class's UnitSpecificConvert runs only when that fails. The rescaling
 * itself is done by ConvertPrefixedValue, whose direction depends on whether the prefix sits on
 * the incoming or the expected unit.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;

namespace TalviRix
{
   [AttributeUsage(AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Field)]
   public abstract class NorritixUnits : Attribute
   {
      protected string name;
      /// <summary>
      /// Expected unit that SimilarToNorritixUnit compares the incoming unit against; null or empty
      /// accepts any unit and leaves the value unchanged.
      /// </summary>
      protected string unit;
      #region Properties
      [System.Xml.Serialization.XmlIgnore]
      public abstract List<string> List { get; }
      [System.Xml.Serialization.XmlIgnore]
      public string Name
      {
         get { return name; }
         set { name = value; }
      }
      [System.Xml.Serialization.XmlIgnore]
      public string Unit
      {
         get { return unit; }
         set { unit = value; }
      }
      [System.Xml.Serialization.XmlIgnore]
      public HashSet<string> ValidMetricPrefix
      {
         // A new set is built on every read, so changes to the returned set are not kept; lookups
         // are case-sensitive.
         get {
            return new HashSet<string>() { "mega", "kilo", "centi", "milli" };
         }
      }
      #endregion

      #region Methods
      protected abstract string UnitSpecificConvert(ref string v, ref string u);
      public abstract void FindUnitInString(ref string v, out string unit);

      //The only obligation is to return an norritix unit, need not specify converted value.
      public virtual string ConvertToNorritixUnits(string evaluate)
      {
         // A bare number is taken as already in the expected unit; anything else returns what
         // Tokenize leaves in value, which stays empty unless the text has exactly two
         // space-separated parts.
         double val;
         if (double.TryParse(evaluate, out val))
         {
            return evaluate;
         }
         else
         {
            string value = string.Empty;
            string u = string.Empty;
            Tokenize(evaluate, ref value, ref u);
            return value;
         }
      }
      public void Tokenize(string evaluate, ref string value, ref string unit)
      {
         string[] tokens = evaluate.Split(' ');
         if (tokens.Count() == 2)
         {
            value = tokens[0];
            unit = tokens[1];
            if (!SimilarToNorritixUnit(ref value, ref unit))
            {
               UnitSpecificConvert(ref value, ref unit);
            }
         }
      }

      public bool SimilarToNorritixUnit(ref string v, ref string u)
      {
         if(string.IsNullOrEmpty(unit))
         {
            return true;
         }
         // Cases follow. If u equals unit, nothing changes. If u is a tail of unit (A for kA), the
         // value shrinks by unit's prefix. If unit is a tail of u (kV for V), it grows by u's
         // prefix. Otherwise a shared tail is searched for, and any other partial match (m inside
         // mm) returns false.
         int index = unit.IndexOf(u);
         string prefix = string.Empty;
         bool uPrefixed = false; //Changing unit prefix.
         if (index == 0 && u.Length == unit.Length)
         {  
            return true;
         }
         else if (index != -1 && index + u.Length == unit.Length)
         {
            prefix = unit.Substring(0, index);
         }
         else if (index == -1)
         {
            index = u.IndexOf(unit);
            if (index != -1 && index + unit.Length == u.Length)
            {
               prefix = u.Substring(0, index);
               uPrefixed = true;
            }
            else  if (index == -1)
            {
               //Find similarities exploring from its deepest end.
               string subU = string.Empty;
               string subUnit = string.Empty;
               // Grows matching tails one character at a time from the end; the length check keeps
               // i below unit.Length for the Substring calls. Example with unit mm and u cm: at
               // i=0 the tails are m and m; at i=1 they are cm and mm, so prefixes c and m are
               // used and 5 cm becomes 0.05, then 50 mm.
               for (int i = 0; i < u.Length; i++)
               {
                  if(subU.Length >= unit.Length)
                  { //No match.
                     return false;
                  }
                  subU = u.Substring(u.Length - 1 - i, 1) + subU;
                  subUnit = unit.Substring(unit.Length - 1 - i, 1) + subUnit;
                  if (!subU.Equals(subUnit))
                  {
                     subU = u.Substring(0, u.Length - i);
                     // This is empty only when the last characters already differ (i=0), such as V
                     // against kA, so no common base unit exists.
                     if (string.IsNullOrEmpty(unit.Substring(unit.Length - i)))
                     {
                        return false;
                     }
                     else
                     {
                        //Converting to a smaller/larger unit (same type): the input's prefix to the
                        //base unit, then the base unit to the expected unit's prefix.
                        string w = v;
                        // Works on a copy, so v stays untouched if either prefix is unknown.
                        if (!ConvertPrefixedValue(ref w, subU, true) || !ConvertPrefixedValue(ref w, unit.Substring(0, unit.Length - i), false))
                           return false;
                        v = w;
                        return true;
                     }
                  }
               }
            }
            else
            {
               return false;
            }
         }
         else
         {
            return false;
         }
         return ConvertPrefixedValue(ref v, prefix, uPrefixed);
      }

      /// <summary>
      /// Uses the same table as ConvertPrefixedValue with uPrefixed false, but an unknown prefix
      /// only reformats the number, and an unparsable v is returned as given.
      /// </summary>
      private string ConvertDown(string v, string prefix)
      {
         double dValue;
         if (double.TryParse(v, out dValue))
         {
            switch (prefix.Trim())
            {
               case "M":
               case "Mega":
                  dValue *= .000001; break;
               case "k":
               case "kilo":
                  dValue *= .001; break;
               case "c":
               case "centi":
                  dValue *= 100; break;
               case "m":
               case "milli":
                  dValue *= 1000; break;
            }
            v = dValue.ToString();
         }
         return v;
      }
      /// <summary>
      /// With uPrefixed true the prefix belongs to the incoming unit, so the value grows toward the
      /// base unit; with false it belongs to the expected unit, so the value shrinks. Unparsable
      /// values and unknown keys return false without changing v.
      /// </summary>
      private bool ConvertPrefixedValue(ref string v, string key, bool uPrefixed)
      {
         double dValue;
         if (double.TryParse(v, out dValue))
         {
            switch (key.Trim())
            {
               case "M":
               case "Mega":
                  if (uPrefixed)
                     dValue *= 1000000;
                  else
                     dValue *= .000001;
                  break;
               case "k":
               case "kilo":
                  if (uPrefixed)
                     dValue *= 1000;
                  else
                     dValue *= .001;
                  break;
               case "c":
               case "centi":
                  if (uPrefixed)
                     dValue *= .01;
                  else dValue *= 100;
                  break;
               case "m":
               case "milli":
                  if (uPrefixed)
                     dValue *= .001;
                  else dValue *= 1000;
                  break;
               default:
                  return false;
            }
            v = dValue.ToString();
            return true;
         }
         return false;
      }

      public void CommonConversion(ref string v, ref string unitFrom, string unitTo)
      {
         unitFrom.Trim();
      }

      #endregion
   }
}
