/*
 * Collects export messages and writes them to a log file through a StreamWriter that is opened on
 * first use. Write outputs a header and every stored message, then calls End; WriteMessage writes
 * one line at once and returns false if no writer is open. End resets the writer so a later call
 * reopens the file, overwriting it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace CalveZo {
    class PSSELogger {
        string logFile;
        StreamWriter writer;
        /// <summary>
        /// A sorted set drops duplicate messages and writes them alphabetically, not in the order
        /// they were added.
        /// </summary>
        SortedSet<string> message;
        public PSSELogger(string logFile) {
            this.logFile = logFile;
            message = new SortedSet<string>();
        }
        public StreamWriter Writer {
            get {
                if (writer == null) {
                    // If opening fails, the error is swallowed and null is returned.
                    try {
                        writer = new StreamWriter(logFile);
                    }
                    catch (Exception) {
                    }
                }
                return writer;
            }
        }
        public SortedSet<string> Message {
            get { return message; }
            set { message = value; }
        }
        public bool Write() {
            try {
                if (writer == null) {
                    writer = new StreamWriter(logFile);
                }

                writer.WriteLine("PSSE Export Log File");
                writer.WriteLine("--------------------");
                foreach (string m in message) {
                    writer.WriteLine(m);
                }

            }
            catch (Exception) {
                return false;
            }

            End();
            return true;
        }
        public bool WriteMessage( string msg ) {
            try {
                writer.WriteLine( msg );
                // Flushing each line keeps the file current even if End is never called.
                writer.Flush();
            } catch ( Exception ) {
                return false;
            }
            return true;
        }

        public bool End() {
            if ( writer != null ) {
                writer.Flush();
                writer.Close();
                writer = null;
            }
            return true;
        }
    }
}
