/*
 * Keeps one logger in a static field: StartMongoLog builds it from a log file location and returns
 * it, GetProjectLogger reads it, and CloseMongoLog disposes a logger passed in. TagDetailsAccess
 * hands out TagDetails accessors and disposes them afterwards.
 */
using System;
using MongoDB.Driver;
using MongoDB.Bson;
using DebugOutputControl;
using NorritixCommon;
using SelriRel;
using System.Data.Odbc;
using System.Windows.Forms;
using ZalleTor;

namespace ObveRio
{
    public class Manage4
    {
        #region Private Members
        static NorritixProjectLogger m_Logger = null;
        #endregion

        public static NorritixProjectLogger GetProjectLogger() { return m_Logger;  }

		static public NorritixProjectLogger StartMongoLog(string logFileLocation)
		{
			try
			{
				m_Logger = new NorritixProjectLogger(logFileLocation, 10);
				
			}
			catch (Exception Error)
			{
				MessageBox.Show("Error Found");
			}

			// If construction failed, the field keeps its earlier value, which may be null.
			return m_Logger;
		}

		static public NorritixProjectLogger CloseMongoLog(NorritixProjectLogger logger)
		{
            NorritixProjectLogger returnLogger = logger;

			if (logger != null)
			{
				try
				{
					logger.Dispose();
					returnLogger = null;
				}
				catch (Exception Error)
				{
					MessageBox.Show("Error Found");
				}
			}

            // Null after a successful Dispose; otherwise the input, so callers can assign the
            // result back.
            return returnLogger;
		}
    }

    public static class TagDetailsAccess
    {
        public static ITagDetails CreateTagDetailsAccessor()
        {
            return new TagDetails();
        }

        public static void DestroyTagDetailsAccessor(ITagDetails tag)
        {
            if (tag != null)
            {
                // Accessors that are not IDisposable are left untouched.
                IDisposable disposable = tag as IDisposable;
                if (disposable != null)
                {
                    disposable.Dispose();
                }
            }
        }
    }
}
