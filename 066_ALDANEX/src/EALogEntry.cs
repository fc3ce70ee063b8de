/*
 * Appends timestamped lines to a daily ASCII log file, named EA plus the yyyyMMdd date plus .LOG,
 * and deletes old such files. The setters and message methods all lead to TraceMessage: Err and
 * Warn always write, while Msg and Info write only when the MessageLog reports trace logging on or
 * no MessageLog was given. Info also passes the text to MessageLog.OutputMsg. Before each write,
 * TraceMessage runs ConsolidateLogFiles, which takes the retention days and the directory from the
 * MessageLog.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;

namespace ALDANEX
{
   public class EALogEntry
   {
       /// <summary>
       /// May be null. In that case files go to the temp directory, unforced messages are still
       /// written, and no old files are removed.
       /// </summary>
       MessageLog log;
       static string sSource = "Energy Accounting";
       static string sLog = "Application";
       public EALogEntry( MessageLog l )
      {
         log = l;
      }
      public string Msg
      {
         set
         {
            TraceMessage( value, false );
         }
      }
      public string Info
      {
          set
          {
              InfoMessage(value);
          }
      }
       public string Err
       {
           set
           {
               ErrMessage(value);
           }
       }
       public string Warn
       {
           set
           {
               WarnMessage(value);
           }
       }

       public bool WarnMessage(string msg)
       {
           TraceMessage(msg, true);
           return true;
       }
       public bool ErrMessage(string msg)
       {
           TraceMessage(msg, true);
           return true;
       }
       // get the date portion of the filename
       uint GetLogFileTime(string fn)
       {
           // A name shorter than ten characters makes Substring throw, which ends the cleanup pass
           // through TraceMessage's catch.
           uint fTime = 0;
           // EA:YYYYMMDD:.LOG
           string fn1 = fn.Substring(2, 8);
           try
           {
               fTime = Convert.ToUInt32(fn1);
           }
           catch (Exception)
           {
               // An unparsable date gives 9999999, which has seven digits and so is below any
               // eight-digit cutoff, so ConsolidateLogFiles deletes that file.
               fTime = 9999999;
           }
           return fTime;
       }
       // recycle log files
       void ConsolidateLogFiles()
       {
           // read the number of days to keep, 0=forever
           int iDays = 0;
           // With a null log this call throws, and TraceMessage ignores the exception.
           iDays = log.LogDays();
           if (iDays <= 0)
               return;
           // only do this one time a day, not every time we write to log
           // we will do it in the 22:00 hour only
           DateTime dt = DateTime.Now;
           if (dt.Hour != 22)
               return;

           string sLogPath = log.LogPath();
           if (string.IsNullOrEmpty(sLogPath))
               return;

           DirectoryInfo dirLog = new DirectoryInfo(sLogPath);
           if (dirLog.Exists == false)
               return;

           DateTime dTime = DateTime.Now;
           // The cutoff is today's midnight minus iDays, written as a yyyyMMdd number. With iDays
           // = 7, a file dated exactly seven days back equals the cutoff and is kept, while one
           // dated eight days back is smaller and is deleted.
           DateTime dTimeDelete = new DateTime(dTime.Year, dTime.Month, dTime.Day);
           TimeSpan tsDelete = new TimeSpan(iDays, 0, 0, 0);
           dTimeDelete = dTimeDelete.Subtract(tsDelete);
           // make up filename
           string sTimeDelete = String.Format("{0}{1}{2}", dTimeDelete.Year, dTimeDelete.Month.ToString("00"), dTimeDelete.Day.ToString("00"));
           UInt32 uiDate = 0;
           try
           {
               uiDate = Convert.ToUInt32(sTimeDelete);
           }
           catch (Exception)
           { return; }

           UInt32 dxDate = 0;
           List<String> myKillList = new List<String>();
           // The pattern has the case of the .LOG files written below, as a file system here may
           // be case sensitive (Windows matches either case).
           FileInfo[] fiLogList = dirLog.GetFiles("EA*.LOG");
           foreach (FileInfo fInfo in fiLogList)
           {
               dxDate = GetLogFileTime(fInfo.Name);
               if (dxDate < uiDate)
               {
                   myKillList.Add(fInfo.FullName);
               }

           }
           if (!(myKillList.Count > 0))
               return;
           // Deletion starts only after the scan. A failing File.Delete stops the loop, and
           // TraceMessage swallows the exception.
           foreach (string fName in myKillList)
           {
               File.Delete(fName);
           }

       }
       public bool TraceMessage(string msg, bool force )
      {
        // check and consolidate trace log files first
        try
        {
          ConsolidateLogFiles();
        }
        catch(Exception)
        {

        }

        // An unforced message is dropped only when a MessageLog exists and reports trace logging
        // off.
        if (!force)
        {
            if (log != null)
            {
               if( !log.IsTraceLog() )
                  return true;
            }
        }

        DateTime dt  = DateTime.Now ;
        string LogName = string.Format("{0}\\EA{1}{2}{3}.LOG"
                            ,Path.GetTempPath()
                            ,dt.Year
                            ,dt.Month.ToString("00")
                            ,dt.Day.ToString("00") );      
        if( log != null )
        {
            // LogPath() is prepended exactly as returned, with no separator added, while the
            // temp-path default inserts a backslash.
            LogName = string.Format("{0}EA{1}{2}{3}.LOG"
                                ,log.LogPath()
                                ,dt.Year
                                ,dt.Month.ToString("00")
                                ,dt.Day.ToString("00") );
        }

        // OpenOrCreate followed by a seek to the end appends to an existing file for the day, and
        // Read sharing lets others read it meanwhile. Closing the writer also closes the stream,
        // and errors here reach the caller.
        FileStream LogFile = System.IO.File.Open( LogName 
                                                 ,System.IO.FileMode.OpenOrCreate  
                                                 ,System.IO.FileAccess.Write  
                                                 ,System.IO.FileShare.Read) ;
        LogFile.Seek( 0,System.IO.SeekOrigin.End );               
        StreamWriter sw = new StreamWriter(LogFile,System.Text.Encoding.ASCII );
        string myMsg = string.Format("Local {0} @ {1}", dt, msg);
        sw.WriteLine(myMsg);
        sw.Close();                
        return true;
      }
       /// <summary>
       /// Returns false when there is no MessageLog; the trace write still happens first.
       /// </summary>
       public bool InfoMessage(string msg)
       {
           TraceMessage(msg, false);
           if (log == null)
               return false;

           log.OutputMsg(msg);
           return true;
       }

   }
}
