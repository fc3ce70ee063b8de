/*
 * Holds a key and a display value. ToString returns the value, and KeyName returns the key, which
 * the pair constructor stores with each single quote doubled.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;
using System.Xml.XPath;
using System.Data.SqlClient;

namespace PeldaNia
{
    public class KVPItem
    {
        private string key;
        private string value;

        public KVPItem(KeyValuePair<string, string> pair)
        {
            key = pair.Key.Replace("'", "''");
            value = pair.Value;
        }

        public KVPItem(string key, string value)
        {
            // This constructor stores the key without doubling quotes.
            this.key = key;
            this.value = value;
        }

        public override string ToString()
        {
            return value;
        }

        public string KeyName()
        {
            return key;
        }
    }
}
