/*
 * Refreshes a TrendView's trend data on a background thread. Constructing UpdateTrendThread starts
 * the thread at once, and it runs UpdateThreadWorker.Run. Each pass sleeps for the view's update
 * interval and copies its oneWeekDataPoints table of XML strings. It then reloads every "Revised"
 * tag, merges newly fetched points into each "Live" tag, reloads "Real" tags when the hour
 * changes, and writes each document back before having the view redraw. The view's fields must be
 * ready before construction, since the thread reads them from its first pass.
 */
using System;

using System.Threading;
using System.Xml;
using System.Collections;
using System.Globalization;


namespace ETTrend
{
    /// <summary>
    /// Update Trend Thread Class
    /// </summary>
    public class UpdateTrendThread
    {
        /// <summary>
        /// The worker reaches the view's interval, data table and navigator fields through this
        /// reference.
        /// </summary>
        public TrendView trendViewInstance;
        private Thread m_WorkerThread;                      // Background worker thread
        private ManualResetEvent m_EventStopThread;         // Event to signal the worker thread to exit
        private ManualResetEvent m_EventThreadStopped;      // Event signaled by worker thread as it is exting

        public UpdateTrendThread(TrendView trendView)
        {
            trendViewInstance = trendView;

            // Create thread synchronization events.
            m_EventStopThread = new ManualResetEvent(false);
            m_EventThreadStopped = new ManualResetEvent(false);

            // Start the worker thread.
            StartThread();
        }

        private void StartThread()
        {
            m_EventStopThread.Reset();
            m_EventThreadStopped.Reset();

            m_WorkerThread = new Thread(this.WorkerThreadFunction);
            m_WorkerThread.Name = "Worker Thread For OtiChart";
            m_WorkerThread.Start();

        }

        /// <summary>
        /// Worker thread function. The actual data update work is done here in a loop.
        /// </summary>
        private void WorkerThreadFunction()
        {
            // The worker gets both events and this object, and through this object it reaches the
            // view and UpdateData.
            UpdateThreadWorker worker = new UpdateThreadWorker(m_EventStopThread, m_EventThreadStopped, this);
            worker.Run();
        }


        public void StopThread()
        {
            if ((m_WorkerThread != null) && m_WorkerThread.IsAlive)
            {
                // Abort ends the worker wherever it is, possibly in the middle of a pass, and this
                // path does not set m_EventThreadStopped.
                m_WorkerThread.Abort();
            }
        }

        public void UpdateData()
        {
            // Invoke runs the view's delegateUpdateData on the view's thread and waits for it to
            // finish, so the worker's next sleep starts only after the update.
            trendViewInstance.Invoke(trendViewInstance.delegateUpdateData);
        }
    }

    public class UpdateThreadWorker
    {
        private ManualResetEvent eventThreadStop;
        private ManualResetEvent eventThreadStopped;
        private UpdateTrendThread updateTrendThread;

        /// <summary>
        /// While this is false, caught exceptions are dropped without any record.
        /// </summary>
        bool logging = false;
        private DateTime lastRealUpdateTime;
        /// <summary>
        /// Maps a tag id to the hour in which that tag's live data was last reset. It lasts as long
        /// as the worker and is shared by all config files.
        /// </summary>
        private Hashtable lastHoursRemoved = new Hashtable();

        public UpdateThreadWorker(ManualResetEvent eventStop, ManualResetEvent eventStopped, UpdateTrendThread updateTrend)
        {
            eventThreadStop = eventStop;
            eventThreadStopped = eventStopped;
            updateTrendThread = updateTrend;
        }

        /// <summary>
        /// Replaces the content of each tag whose ForecastType contains "Real" with the XML that
        /// DataAccess.GetRealTagData returns for its TAGID. A tag without ForecastType or TAGID
        /// throws, and Run's catch then drops the rest of that pass.
        /// </summary>
        protected void GetRealTagData(ref XmlNodeList tagNodes)
        {
            foreach (XmlNode node in tagNodes)
            {
                if (node.Attributes["ForecastType"].Value.Contains("Real"))
                {
                    int TAGID = Convert.ToInt32(node.Attributes["TAGID"].Value, CultureInfo.InvariantCulture);

                    ETTrendData.DataAccess dataAccess = new ETTrendData.DataAccess();
                    string xmlDataString = dataAccess.GetRealTagData(TAGID);

                    node.InnerXml = xmlDataString;
                }
            }
        }

        /// <summary>
        /// Builds "ETArc" followed by the UTC year and then a two-digit month and day. For example,
        /// day 7 of month 3 adds 0307 after the year. Because the time is converted to UTC first, a
        /// local time near midnight can select the next or previous day's name.
        /// </summary>
        private string GetETArcDateTimeDatabaseName(DateTime dt)
        {
            string dbName = "ETArc";

            DateTime dateTime = dt.ToUniversalTime();

            dbName = dbName + dateTime.Year.ToString();
            if (dateTime.Month < 10)
            {
                dbName = dbName + "0" + dateTime.Month.ToString();
            }
            else
            {
                dbName = dbName + dateTime.Month.ToString();
            }

            if (dateTime.Day < 10)
            {
                dbName = dbName + "0" + dateTime.Day.ToString();
            }
            else
            {
                dbName = dbName + dateTime.Day.ToString();
            }

            return dbName;
        }

        /// <summary>
        /// Fetches the live points after lastRealUpdateTime from the archive database named for
        /// dataBaseDateTime and hands them back through xmlDataString.
        /// </summary>
        protected int GetLiveTagData(ref string xmlDataString, DateTime lastRealUpdateTime, int tagId, DateTime dataBaseDateTime)
        {
            string dataBaseName = GetETArcDateTimeDatabaseName(dataBaseDateTime);

            ETTrendData.DataAccess dataAccess = new ETTrendData.DataAccess();
            xmlDataString = dataAccess.GetLiveTagData(lastRealUpdateTime, tagId, dataBaseName);
            
            int retHour = 0;
            
            return retHour;
        }

        /// <summary>
        /// Averages raw points by local minute up to the minute of the last point. The sum and
        /// count are reset for each minute, so each entry is that minute's average.
        /// </summary>
        protected int GetAverageData(ref string xmlDataString)
        {
            string averagedInnerXml = "";
            int firstDataHour = -1;
            // The raw string is expected as repeated "<Data Date='…' Value='…' />" elements. The
            // last point's date starts 12 characters after "<Data Date='", its value starts 9
            // characters after "' Value", and the final four characters are cut off. If either
            // marker is missing, it returns -1 and the string is unchanged.
            int index = xmlDataString.LastIndexOf("<Data Date='");
            int index1 = xmlDataString.LastIndexOf("' Value");
            if (0 > index || 0 > index1)
                return firstDataHour;

            string firstDateString = xmlDataString.Substring(index + 12, index1 - index - 12);
            string firstCheckValue = xmlDataString.Substring(index1 + 9);
            firstCheckValue = firstCheckValue.Substring(0, firstCheckValue.Length - 4);
            int firstDataMinute = Convert.ToDateTime(firstDateString, CultureInfo.InvariantCulture).Minute;
            firstDataHour = Convert.ToDateTime(firstDateString, CultureInfo.InvariantCulture).Hour;

            // Create dom document, and get root element
            XmlDocument xmlDataDoc = new XmlDocument();
            string xmlData = "<Root>" + xmlDataString + "</Root>";
            xmlDataDoc.LoadXml(xmlData);
            XmlElement xmlDataEl = xmlDataDoc.DocumentElement;

            XmlNodeList xmlDataNodes = xmlDataEl.SelectNodes("Data");

            // Goes through minutes 0 to the minute of the last point and matches points by their
            // local minute. Example: points of 4 and 6 in minute 0 give one entry at minute 0 with
            // the value 5; a minute with no points gives no entry.
            for (int minute = 0; minute <= firstDataMinute; minute++)
            {
                double sum = 0;
                int count = 0;
                foreach (XmlNode rawDataNode in xmlDataNodes)
                {
                    DateTime utcTime = Convert.ToDateTime(rawDataNode.Attributes["Date"].Value, CultureInfo.InvariantCulture);
                    DateTime localTime = utcTime.ToLocalTime();
                    if (localTime.Minute == minute)
                    {
                        sum = sum + Convert.ToDouble(rawDataNode.Attributes["Value"].Value, CultureInfo.InvariantCulture);
                        count = count + 1;
                    }
                }

                // Minutes whose sum is exactly zero produce no entry.
                if (count > 0 && sum != 0d)
                {
                    double averageValue = sum / count;

                    DateTime now = DateTime.Now;

                    // Each entry is stamped with the current local year, month, day and hour,
                    // whatever hour the points came from.
                    DateTime minutedDateTime = new DateTime(now.Year, DateTime.Now.Month, DateTime.Now.Day, DateTime.Now.Hour, minute, 0);
                    averagedInnerXml = averagedInnerXml + "<Data Date='" + minutedDateTime.ToString() + "' ";
                    averagedInnerXml = averagedInnerXml + "Value='" + averageValue.ToString() + "' />";
                }
            }

            // The last raw point is added unless its date text already appears in the averaged
            // string, and the method returns that point's hour.
            if (averagedInnerXml.IndexOf(firstDateString) < 0)
            {
                averagedInnerXml = averagedInnerXml + "<Data Date='" + firstDateString + "' ";
                averagedInnerXml = averagedInnerXml + "Value='" + firstCheckValue + "' />";
            }
            
            xmlDataString = averagedInnerXml;

            return firstDataHour;
        }


        protected string GetRevTagData(int tagId)
        {
            ETTrendData.DataAccess dataAccess = new ETTrendData.DataAccess();
            string xmlDataString = dataAccess.GetRevTagData(tagId);
            return xmlDataString;
        }
     
        public void Run()
        {
            while (true)
            {
                // Each pass begins with the sleep, so the first refresh comes one interval after
                // the thread starts.
                try
                {
                    // Sleep until thread wake up interval elapses.
                    Thread.Sleep(updateTrendThread.trendViewInstance.updateInterval);

                    // Create a clone of all the XML documents for which we need to update the  data
                    Hashtable oneWeekDataPoints = (Hashtable)updateTrendThread.trendViewInstance.oneWeekDataPoints.Clone();

                    // The loop walks a shallow copy of the table, so it can write each updated
                    // document back into the view's own table under the same key without changing
                    // the collection it is enumerating.
                    foreach (string configFile in oneWeekDataPoints.Keys)
                    {
                        string configFileXml = oneWeekDataPoints[configFile].ToString();

                        XmlDocument xmlDoc = new XmlDocument();
                        xmlDoc.LoadXml(configFileXml);


                        // get the root node
                        XmlElement xmlDocEl = xmlDoc.DocumentElement;

                        // Get the Tag nodes
                        XmlNodeList trendTags = xmlDocEl.SelectNodes("Tag");

                        #region REVISED TAGS

                        // Each pass replaces the content of every Revised tag with the result of
                        // GetRevTagData.
                        foreach (XmlNode node in trendTags)
                        {
                            if (node.Attributes["ForecastType"].Value.Contains("Revised"))
                            {
                                int TAGID = Convert.ToInt32(node.Attributes["TAGID"].Value, CultureInfo.InvariantCulture);
                                string existingXml = node.OuterXml;
                                if (existingXml.Length > 0)
                                {
                                    if (existingXml.Contains("<Data"))
                                    {
                                        existingXml = existingXml.Substring(0, existingXml.IndexOf("<Data"));
                                    }
                                    string xmlDataString = GetRevTagData(TAGID);
                                    node.InnerXml = xmlDataString;
                                }
                            }
                        }

                        #endregion // REVISED TAGS


                        foreach (XmlNode node in trendTags)
                        {
                            
                            if (node.Attributes["ForecastType"].Value.Contains("Live"))
                            {
                                int TAGID = Convert.ToInt32(node.Attributes["TAGID"].Value, CultureInfo.InvariantCulture);
                                string existingXml = node.InnerXml;

                                DateTime dataBaseTime = DateTime.Now;

                                // Outside calendar navigator mode, the anchor is the start of the
                                // current hour and today's archive; in that mode both follow
                                // m_DTCalendarNavigator.
                                if (!updateTrendThread.trendViewInstance.m_CalendarNavigatorMode)
                                {
                                    lastRealUpdateTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, DateTime.Now.Hour, 0, 0);
                                }
                                else
                                {
                                    DateTime identifier = updateTrendThread.trendViewInstance.m_DTCalendarNavigator;
                                    dataBaseTime = identifier;
                                    lastRealUpdateTime = new DateTime(identifier.Year, identifier.Month, identifier.Day, identifier.Hour, 0, 0);
                                }

                                // When a tag is first seen, its current hour is recorded, so the
                                // reset below does not fire on that pass.
                                if (!lastHoursRemoved.ContainsKey(TAGID))
                                {
                                    lastHoursRemoved.Add(TAGID, this.lastRealUpdateTime.Hour);
                                }

                                string liveXmlDataString = string.Empty;
                                // Requests points from one hour before the anchor hour. Example:
                                // at 10:25 the anchor is 10:00, so the request starts at 9:00.
                                int firstDataHour = GetLiveTagData(ref liveXmlDataString, lastRealUpdateTime.AddHours(-1), TAGID, dataBaseTime);

                                // If the anchor hour differs from the hour stored for the tag, the
                                // hour has moved on. All Real tags in this document are reloaded,
                                // the stored hour is updated and this Live tag is emptied, which
                                // drops the points just fetched. Example: stored 9 and anchor 10
                                // lead to a reset that stores 10.
                                if (lastHoursRemoved.ContainsKey(TAGID) && (int)lastHoursRemoved[TAGID] != this.lastRealUpdateTime.Hour)
                                {
                                    existingXml = "";
                                    GetRealTagData(ref trendTags);
                                    lastHoursRemoved[TAGID] = this.lastRealUpdateTime.Hour;
                                    node.InnerXml = "";
                                }
                                else if (liveXmlDataString.Length > 0)
                                {
                                    if (existingXml.Length == 0)
                                    {
                                        existingXml = liveXmlDataString;
                                    }
                                    else
                                    {
                                        // Splitting on '>' and adding it back gives one element
                                        // per piece. Single quotes become double quotes to match
                                        // how InnerXml writes attributes, so a point already held
                                        // is found by Contains and not appended twice. The empty
                                        // piece after the last '>' becomes ">" alone, which the
                                        // existing markup already contains.
                                        char[] delimiters = { '>' };
                                        string[] newDataPoints = liveXmlDataString.Split(delimiters);
                                        char[] delimiter = { '\'' };
                                        string singleQuotes = new string(delimiter);
                                        foreach (string newPoint in newDataPoints)
                                        {
                                            string dataValue = newPoint + ">";
                                            dataValue = dataValue.Replace(singleQuotes, "\"");

                                            if (!existingXml.Contains(dataValue))
                                            {
                                                existingXml = existingXml + dataValue;
                                            }
                                        }
                                    }
                                    node.InnerXml = existingXml;
                                }
                            }
                        }

                        // update the data hashtable
                        updateTrendThread.trendViewInstance.oneWeekDataPoints[configFile] = xmlDoc.InnerXml;

                    }
                    // clear the clone
                    oneWeekDataPoints.Clear();
                    oneWeekDataPoints = null;
                    GC.Collect();
                    
                    // call the delegate of the main thread to update the chart
                    updateTrendThread.UpdateData();

                    // Set event stopped.
                    if (eventThreadStop.WaitOne(0, true))
                    {
                        // WaitOne with a zero timeout only checks the event without waiting. So a
                        // stop request is seen only after a full pass and the view update; the
                        // worker then signals stopped and leaves the loop.
                        eventThreadStopped.Set();
                        break;
                    }
                }
                catch (Exception ex)
                {
                    // Any exception ends the current pass, and the loop goes back to sleeping.
                    // With logging on, the message is written to ETTrend15Errors.xml, replacing
                    // that file's earlier content.
                    if (logging == true)
                    {
                        XmlDocument xmlErrorDoc = new XmlDocument();
                        string xmlError = "<Root><Error>GetForecastedTags - " + ex.Message + "</Error></Root>";
                        xmlErrorDoc.LoadXml(xmlError);
                        xmlErrorDoc.Save("ETTrend15Errors.xml");
                    }
                }
            }
        }
    }
}
