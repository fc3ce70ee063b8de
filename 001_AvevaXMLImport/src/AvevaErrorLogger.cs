/*
 * Collects error messages in four separate sections and writes them into one text file. Each
 * record call adds a tab-indented line to its own section, and each section is created on the
 * first call to it. WriteErrorLog joins the sections under a heading and should run after all
 * entries are recorded.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;

namespace AvevaXMLImport
{
    class AvevaErrorLogger
    {
        /// <summary>
        /// Set once when the logger is created, so Connection, Property and DummyBus entries all
        /// show that time, not the time each entry was added.
        /// </summary>
        string date = DateTime.Now.ToString();

        /// <summary>
        /// Each builder stays null until its first record call, so its getter returns null and its
        /// section heading is left out.
        /// </summary>
        StringBuilder Connection;
        StringBuilder Property;
        StringBuilder DummyBus;
        StringBuilder Misc;

        public void recordConnection(string value)
        {
            if (Connection == null)
            {
                Connection = new StringBuilder();
            }

            Connection.Append("\n\t" + value + "\t\t" + date);
        }

        public string getConnection()
        {
            if (Connection != null)
            {
                return "\n\nConnection Errors: " + Connection.ToString();
            }
            return null;
                
        }

        public void recordProperty(string value)
        {
            if (Property == null)
            {
                Property = new StringBuilder();
            }

            Property.Append("\n\t" + value + "\t\t" + date);
        }

        public string getProperty()
        {
            if (Property != null)
            {
                return "\n\nProperty Errors: " + Property.ToString();
            }
            return null;
              
        }

        public void recordDummyBus(object value, object from, object to)
        {
            if (DummyBus == null)
            {
                DummyBus = new StringBuilder();
            }

            // For example, (7, "A", "B") adds "Bus IID:7 is connected from A to B", then the
            // shared date.
            DummyBus.Append("\n\tBus IID:" + value + " is connected from " + from + " to " + to + "\t\t" + date);

        }

        public string getDummyBus()
        {
            if (DummyBus != null)
            {
                return "\n\nList of new Dummy Busses: " + DummyBus.ToString();
            }
            return null;
        }

        public void recordMisc(string value)
        {
            if (Misc == null)
            {
                Misc = new StringBuilder();
            }

            // Unlike the other sections, Misc entries take the current time at each call.
            Misc.Append("\n\t" + value + "\t\t" + System.DateTime.Now.ToString());
        }

        public string getMisc()
        {
            if (Misc != null)
            {
                return "\n\nOther Errors: " + Misc.ToString();
            }
            return null;
        }

        public void WriteErrorLog(string path)
        {
            // A null from an empty section joins as an empty string, so only sections with entries
            // appear, in the order Connection, Property, Misc, DummyBus.
            string text = "Error Log\n" + this.getConnection() + this.getProperty() + this.getMisc() +  this.getDummyBus();
            // Replaces any file already at path.
            File.WriteAllText(path, text);
        }



    }
}
