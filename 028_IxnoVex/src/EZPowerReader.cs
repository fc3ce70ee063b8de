/*
 * Parses a line-based text file of marked records into hashtables. These hold the project header
 * lines, component records keyed by a composite of their first three lines, relay records with
 * their attached function records, and name-to-index maps for table records, kept per record type.
 * ReadFile clears the tables and then runs ReadFileLinebyLine, which walks the stream once,
 * recognises marker lines through Helper.EZRecordParshHash and dispatches on the EZPRecord type.
 * The fields lastRelay and funcNum carry over between records, so a relay-function record is
 * attached to the most recent relay record read before it, if there is one. After a read,
 * AddAddrToCompHT and IsCompHT find components by the second part of their composite key.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using TormeLia;


namespace IxnoVex
{
   /// <summary>
   /// Has no members beyond an empty constructor, and EZPowerReader does not use it.
   /// </summary>
   public class ProjectInfo
   {
      public ProjectInfo()
      {
      }
   }

   /// <summary>
   /// The parse results are kept in instance tables that stay valid after the stream is closed, so
   /// one reader can be reused for several files through ReadFile.
   /// </summary>
   public class EZPowerReader : IDisposable
   {
      /// <summary>
      /// Open only while a parse is running; DisposeResource closes it at the end of each parse and
      /// sets it back to null.
      /// </summary>
      private StreamReader stremReader;

      public Hashtable prjInfoHT
      {
         get
         {
            return m_prjInfoHT;
         }
      }
      public Hashtable compHT
      {
         get
         {
            return m_compHT;
         }
      }
      /// <summary>
      /// Returns m_compRelayHT, which maps each relay composite key to null or to a Hashtable of
      /// its function records keyed 0, 1, 2 in the order they were read.
      /// </summary>
      public Hashtable compRelayPropHT
      {
         get
         {
            return m_compRelayHT;
         }
      }
      public Hashtable compPropValueHT
      {
         get
         {
            return m_compPropValueHT;
         }
      }
      /// <summary>
      /// Keyed by the EZPRecord value of a table record; each value maps a field name to the
      /// integer key of that field in the record's own table in compHT.
      /// </summary>
      public Hashtable compPropHT
      {
         get
         {
            return m_compPropHT;
         }
      }

      /// <summary>
      /// Header lines keyed 1, 2, 3 in file order, with tabs removed and trimmed.
      /// </summary>
      Hashtable m_prjInfoHT = new Hashtable();
      /// <summary>
      /// Composite key "first|second|third" mapped to a Hashtable of the remaining lines keyed from
      /// 1; the first record with a given key is kept.
      /// </summary>
      Hashtable m_compHT = new Hashtable();
      Hashtable m_compRelayHT = new Hashtable();
      Hashtable m_RelayFunc = new Hashtable();
      /// <summary>
      /// Filled by AddAddrToCompHT; maps the second part of a composite key to the full key.
      /// </summary>
      Hashtable m_AddrToCompHT = new Hashtable();
      Hashtable m_compPropValueHT = new Hashtable();
      Hashtable m_compPropHT = new Hashtable();
      Hashtable m_compRelayPropHT = new Hashtable();
      /// <summary>
      /// Composite key of the latest RECORD27 record, and the index the next relay-function record
      /// gets under it; both are reset only when a new relay record is read.
      /// </summary>
      string lastRelay = string.Empty;
      int funcNum;
      public EZPowerReader()
      {
      }
      /// <summary>
      /// Can be called any number of times, because the reader is set to null after it is closed.
      /// </summary>
      private void DisposeResource()
      {
         if (stremReader != null)
         {
            stremReader.Close();
            stremReader.Dispose();
         }
         stremReader = null;
      }
      ~EZPowerReader()
      {
         DisposeResource();
         stremReader = null;
      }
      /// <summary>
      /// Closes any open stream now and skips the finalizer, which would otherwise call
      /// DisposeResource again.
      /// </summary>
      public void Dispose()
      {
         DisposeResource();
         GC.SuppressFinalize(this);
      }
      /// <summary>
      /// A marker line opens a record, and the record's lines are read until an end marker. The
      /// line after an end marker stays in st, so the outer loop tests it as the next possible
      /// marker and does not skip it. Every other line is passed over by reading the next one.
      /// </summary>
      private void ReadFileLinebyLine(string file_name)
      {
         string st;
         string skey=string.Empty;
         stremReader = new StreamReader(file_name);

         st = stremReader.ReadLine();
         do
         {
            Hashtable htRecord = new Hashtable();
            Hashtable htGraphComPropHT = new Hashtable();
            bool breakReq = false;
            // Only lines that exactly match a marker key start parsing; text around a marker is
            // not trimmed first.
            if (Helper.EZRecordParshHash.ContainsKey(st))
            {
               object recType = Helper.EZRecordParshHash[st];

               switch ((EZPRecord)recType)
               {

                  case EZPRecord.HEADER:
                     int iSec = 0;
                     do
                     {
                        // Lines are stored until one contains "</PlotDef>"; that line is not
                        // stored and is left in st for the outer loop.
                        st = stremReader.ReadLine();
                        //Skipping till Plotdef header
                        if (st.Contains("</PlotDef>"))
                           break;

                        iSec++;
                        st = st.Replace("\t", string.Empty).Trim();
                        m_prjInfoHT.Add(iSec, st);
                     }
                     while (stremReader.Peek() != -1);
                     break;
                  // In a plain record the lines "A", "B", "C", "X", "Y" give compHT["A|B|C"] =
                  // {1:"X", 2:"Y"}. If the first line contains "nTable", the record is a table:
                  // every line is split at '=', and only the text after it is kept as the value.
                  case EZPRecord.RECORD1:
                  case EZPRecord.RECORD2:
                  case EZPRecord.RECORD3:
                  case EZPRecord.RECORD4:
                  case EZPRecord.RECORD5:
                  case EZPRecord.RECORD6:
                  case EZPRecord.RECORD7:
                  case EZPRecord.RECORD8:
                  case EZPRecord.RECORD9:
                  case EZPRecord.RECORD10:
                  case EZPRecord.RECORD11:
               case EZPRecord.RECORD12:
               case EZPRecord.RECORD13:
               case EZPRecord.RECORD14:
               case EZPRecord.RECORD15:
               case EZPRecord.RECORD16:
               case EZPRecord.RECORD17:
               case EZPRecord.RECORD18:
               case EZPRecord.RECORD21:
               case EZPRecord.RECORD22:
               case EZPRecord.RECORD23:
               case EZPRecord.RECORD24:
               case EZPRecord.RECORD25:
               case EZPRecord.RECORD27:
               case EZPRecord.RECORD28:
               case EZPRecord.RECORD32:
               case EZPRecord.RECORD33:
               case EZPRecord.RECORDRELAYFUNC:
                  int key = 0;
                  int iRec = 0;
                  string skeyByGraphComProp = string.Empty;
                  
                  do
                  {
                     st = stremReader.ReadLine();
                     // Marker lines inside a record are never stored as data; other markers are
                     // skipped by the continue.
                     if (Helper.EZRecordParshHash.ContainsKey(st))
                     {
                        if ((EZPRecord)Helper.EZRecordParshHash[st] == EZPRecord.ENDRECORD)
                        {
                           // The line that follows the end marker decides the outcome: if it
                           // begins with Helper.GRAPHICS0 (case-insensitive), it becomes the
                           // record's last field; otherwise it is left in st for the outer loop to
                           // handle.
                           st = stremReader.ReadLine();
                           st = st.Replace("\t", string.Empty).Trim();
                           if (!st.StartsWith(Helper.GRAPHICS0, true, null))
                           {
                              break;
                           }

                           if (breakReq)
                           {
                              string[] cleanString = st.Split(new char[] { '=' });
                              if (cleanString.Count() > 0)
                              {
                                 skey = cleanString[0];
                                 // A line without '=' keeps its whole text as the value.
                                 st = cleanString.Length > 1 ? cleanString[1] : st;
                              }
                           }

                           key++;
                           htRecord.Add(key, st);

                           // In a plain record the graphics line gets only an integer key; a table
                           // record also records its name in the property map.
                           if (!breakReq)
                              break;
                           htGraphComPropHT.Add(skey, key);

                           break;
                        }
                        else if ((EZPRecord)Helper.EZRecordParshHash[st] == (EZPRecord.PLOTDEF))
                        {
                           break;
                        }
                        continue;
                     }

                     iRec++;
                     // Only the first data line can mark a table; "nTable" on a later line has no
                     // effect.
                     if (iRec == 1)
                     {
                        if (st.Contains("nTable"))
                        {
                           breakReq = true;
                        }
                     }
                     // For a table whose lines are "nTable=3", "id=7" and "name=P", the composite
                     // key becomes "3|7|P". The names before '=' in these three lines are not kept
                     // in the property map.
                     if (iRec <= 3)
                     {
                        if (breakReq)
                        {
                           string[] cleanString = st.Split(new char[] { '=' });
                           if (cleanString.Count() > 0)
                           {
                              skey = cleanString[0];
                              st = cleanString.Length > 1 ? cleanString[1] : st;
                           }
                        }

                        skeyByGraphComProp += (st.Trim() + "|");
                     }
                     else
                     {
                        // This drops the trailing '|' once a fourth line arrives. A record with
                        // three or fewer data lines keeps its key with the trailing '|', for
                        // example "A|B|C|".
                        if (iRec == 4)
                        {
                           skeyByGraphComProp = skeyByGraphComProp.Remove((skeyByGraphComProp.Length - 1), 1);
                        }

                        key++;
                        // Interior tabs are removed here as well as the outer whitespace; the
                        // first three lines are only trimmed.
                        st = st.Replace("\t", string.Empty).Trim();

                        if (breakReq)
                        {
                           string[] cleanString = st.Split(new char[] { '=' });
                           if (cleanString.Count() > 0)
                           {
                              skey = cleanString[0];
                              st = cleanString.Length > 1 ? cleanString[1] : st;
                           }
                        }
                        htRecord.Add(key, st);

                        if (breakReq)
                        {
                           // Field names must be unique within one table record, because
                           // Hashtable.Add throws on a repeated name. For example, "v=1.5" as the
                           // fourth line gives htRecord[1] = "1.5" and a property entry "v" → 1.
                           htGraphComPropHT.Add(skey, key);
                        }
                     }
                  } while (stremReader.Peek() != -1);

                  // A later record with the same composite key is dropped, but it is still used
                  // below for relay and table handling.
                  if (!m_compHT.ContainsKey(skeyByGraphComProp))
                  {
                     m_compHT.Add(skeyByGraphComProp, htRecord);
                  }

                  // Adding the key with null marks a relay that has no functions yet; if the same
                  // relay key appears again, Add throws.
                  if ((EZPRecord)recType == EZPRecord.RECORD27)
                  {
                     m_compRelayHT.Add(skeyByGraphComProp, null);
                     lastRelay = skeyByGraphComProp;
                     funcNum = 0;
                  }
                  // A function record is attached only while lastRelay is in the relay table.
                  // funcNum still advances when it is not, so the indexes under the next relay
                  // start again from 0 only after a RECORD27 resets them.
                  if ((EZPRecord)recType == EZPRecord.RECORDRELAYFUNC)
                  {
                     if (m_compRelayHT.ContainsKey(lastRelay))
                     {
                        object relayComPair = m_compRelayHT[lastRelay];
                        if (relayComPair == null)
                        {
                           Hashtable composite = new Hashtable();
                           composite.Add(funcNum, htRecord);
                           m_compRelayHT[lastRelay] = composite;
                        }
                        else
                        {
                           Hashtable relayComposite = (m_compRelayHT[lastRelay]) as Hashtable;
                           relayComposite.Add(funcNum, htRecord);

                        }
                     }
                     funcNum++;
                  }

                  if (breakReq)
                  {
                     // The table is keyed by record type. A later "nTable" record of the same
                     // type replaces the earlier table.
                     m_compPropHT[recType] = htGraphComPropHT;
                  }
                  break;
               // Any other marker type is stepped over by reading the next line.
               default:
                  st = stremReader.ReadLine();
                  break;
            }
         }
            else
            {
               st = stremReader.ReadLine();
            }
         }
         while (stremReader.Peek() != -1);

         // The stream is closed only when the loop finishes normally.
         DisposeResource();

      }

      /// <summary>
      /// Parses only relay records (RECORD27) and header sections and skips every other record
      /// type. Each relay's own field table is stored directly in m_compRelayHT and not nested
      /// under function indexes. The tables are not cleared first, so results are added to those of
      /// any earlier parse.
      /// </summary>
      private void ReadSpecialCases(string file_name)
      {
         string st;
         string skey = string.Empty;
         stremReader = new StreamReader(file_name);

         st = stremReader.ReadLine();
         do
         {
            Hashtable htRecord = new Hashtable();
            Hashtable htGraphComPropHT = new Hashtable();
            bool breakReq = false;
            if (Helper.EZRecordParshHash.ContainsKey(st))
            {
               object recType = Helper.EZRecordParshHash[st];

               switch ((EZPRecord)recType)
               {
                  // The marker line itself is stepped over, and the lines that follow it are
                  // treated as unrecognised.
                  case EZPRecord.RECORDRELAYFUNC:
                     st = stremReader.ReadLine();
                     break;
                  case EZPRecord.HEADER:
                     int iSec = 0;
                     do
                     {
                        st = stremReader.ReadLine();
                        //Skipping till Plotdef header
                        if (st.Contains("</PlotDef>"))
                           break;

                        iSec++;
                        st = st.Replace("\t", string.Empty).Trim();
                        m_prjInfoHT.Add(iSec, st);
                     }
                     while (stremReader.Peek() != -1);
                     break;
                  // In this version every split line must contain '=', because the value is always
                  // taken from index 1.
                  case EZPRecord.RECORD27:
                  int key = 0;
                  int iRec = 0;
                  string skeyByGraphComProp = string.Empty;
                  
                  do
                  {
                     st = stremReader.ReadLine();
                     if (Helper.EZRecordParshHash.ContainsKey(st))
                     {
                        if ((EZPRecord)Helper.EZRecordParshHash[st] == EZPRecord.ENDRECORD)
                        {
                           st = stremReader.ReadLine();
                           st = st.Replace("\t", string.Empty).Trim();
                           if (!st.StartsWith(Helper.GRAPHICS0, true, null))
                           {
                              break;
                           }

                           if (breakReq)
                           {
                              string[] cleanString = st.Split(new char[] { '=' });
                              if (cleanString.Count() > 0)
                              {
                                 skey = cleanString[0];
                                 st = cleanString[1];
                              }
                           }

                           key++;
                           htRecord.Add(key, st);

                           if (!breakReq)
                              break;
                           htGraphComPropHT.Add(skey, key);

                           break;
                        }
                        else if ((EZPRecord)Helper.EZRecordParshHash[st] == (EZPRecord.PLOTDEF))
                        {
                           break;
                        }
                        continue;
                     }

                     iRec++;
                     if (iRec == 1)
                     {
                        if (st.Contains("nTable"))
                        {
                           breakReq = true;
                        }
                     }
                     if (iRec <= 3)
                     {
                        if (breakReq)
                        {
                           string[] cleanString = st.Split(new char[] { '=' });
                           if (cleanString.Count() > 0)
                           {
                              skey = cleanString[0];
                              st = cleanString[1];
                           }
                        }

                        skeyByGraphComProp += (st.Trim() + "|");
                     }
                     else
                     {
                        if (iRec == 4)
                        {
                           skeyByGraphComProp = skeyByGraphComProp.Remove((skeyByGraphComProp.Length - 1), 1);
                        }

                        key++;
                        st = st.Replace("\t", string.Empty).Trim();

                        if (breakReq)
                        {
                           string[] cleanString = st.Split(new char[] { '=' });
                           if (cleanString.Count() > 0)
                           {
                              skey = cleanString[0];
                              st = cleanString[1];
                           }
                        }
                        htRecord.Add(key, st);

                        if (breakReq)
                        {
                           htGraphComPropHT.Add(skey, key);
                        }
                     }
                  } while (stremReader.Peek() != -1);

                  // The relay key must not already be present, since Add throws on a duplicate,
                  // and the same applies to the record type in the table map below.
                  m_compRelayHT.Add(skeyByGraphComProp, htRecord);                 

                  if (breakReq)
                  {
                     m_compPropHT.Add(recType, htGraphComPropHT);
                  }
                  break;
                  default:
                  st = stremReader.ReadLine();
                  break;
            }
         }
            else
            {
               st = stremReader.ReadLine();
            }
         }
         while (stremReader.Peek() != -1);

         DisposeResource();

      }

      /// <summary>
      /// Earlier results are discarded before parsing, so the public tables show only the latest
      /// file.
      /// </summary>
      public void ReadFile(string file_name)
      {
         CleanHashTable();
         ReadFileLinebyLine(file_name);
      }

      /// <summary>
      /// m_AddrToCompHT and m_RelayFunc are not cleared here, and neither are lastRelay and
      /// funcNum.
      /// </summary>
      private void CleanHashTable()
      {
         m_prjInfoHT.Clear();
         m_compHT.Clear();
         m_compPropValueHT.Clear();
         m_compPropHT.Clear();
         m_compRelayHT.Clear();
      }

      /// <summary>
      /// Must run after ReadFile, since it reads compHT. For example, the key "a|b|c" adds "b" →
      /// "a|b|c". Keys with no '|' are skipped, and a second component with the same second part
      /// makes Add throw.
      /// </summary>
      public void AddAddrToCompHT()
      {
         foreach (DictionaryEntry de in m_compHT)
         {
            if (de.Key != null || !String.IsNullOrEmpty(de.Key.ToString()))
            {
               string[] arrElements = de.Key.ToString().Split('|');
               if (arrElements.Count() > 1)
               {
                  m_AddrToCompHT.Add(arrElements[1], de.Key);
               }
            }
         }
      }

      /// <summary>
      /// Performs a linear scan of compHT and does not use the address table built by
      /// AddAddrToCompHT. The comparison is exact and case-sensitive. If several components share
      /// an address, the enumeration order of the Hashtable decides which one is returned.
      /// </summary>
      public bool IsCompHT(string nAddr, out DictionaryEntry entryDict)
      {
         bool breakReq = false;
         entryDict = new DictionaryEntry();
         foreach (DictionaryEntry de in m_compHT)
         {
            if (de.Key != null || !String.IsNullOrEmpty(de.Key.ToString()))
            {
               string[] arrElements = de.Key.ToString().Split('|');
               if (arrElements.Count() > 1)
               {
                  if (arrElements[1] == nAddr)
                  {
                     breakReq = true;
                     entryDict = de;
                     break;
                  }
               }
            }
         }

         // On false, entryDict holds a default DictionaryEntry whose Key and Value are null.
         return breakReq;
      }
   }
}
