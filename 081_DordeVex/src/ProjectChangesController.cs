using System;
using System.Collections.Generic;
using System.Threading;
using System.Diagnostics;
using System.ComponentModel;
using ZentaRa;
using System.Configuration;

namespace DordeVex
{
    [DebuggerDisplay("Project Change Recorder")]
    class PCChangeRequestRecorder
    {
        /// <summary>
        /// These fields are only read.
        /// </summary>
        public ControllerEventAction action;
        public ProjectChange chg;

        public PCChangeRequestRecorder(ControllerEventAction act, ProjectChange c)
        {
            action = act;
            chg = c;
        }
    }

    /// <summary>
    /// This class exists to record changes to the database in the ProjectChanges cache or on the Controls Side of the system.
    /// </summary>
    [DebuggerDisplay("Project Change Entry Controller")]
    class ProjectChangesEntryController : OCCacheEntryController
    {
        private EventWaitHandle writeEventHandle;
        private List<PCChangeRequestRecorder> changesToWrite;

        public ProjectChangesEntryController(OCCache acache, OCStore ocstore, EventWaitHandle quithandle)
            : base(acache, ocstore, quithandle)
        {
            writeEventHandle = new AutoResetEvent(false);
            changesToWrite = new List<PCChangeRequestRecorder>();
        }

        public override uint PerformWork(DoWorkEventArgs args)
        {
            // Only quit and write are waited on; this controller loads nothing, and the timeout
            // does nothing.
            WaitHandle[] handles = new WaitHandle[2];
            handles[0] = quitHandle;
            handles[1] = writeEventHandle;

            int waitOnReturn = 0;

            while (true)
            {
                waitOnReturn = WaitHandle.WaitAny(handles, CacheWaitCycle);
                switch (waitOnReturn)
                {
                    case 0:
                        return 0; // quit signal
                    case 1:
                        this.WritePendingChanges();
                        break;
                    case WaitHandle.WaitTimeout:
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// generate a ProjectChange to be added to the OpConCache database entry for Changes. Because of the need for this to run on an HTTP
        /// thread where the logic can't do anything except check the tags for connectivity and poke the sys tag information, this method has to put these 
        /// changes into a processing list instead. This is sequential processing after the initial change of a tag, and so the order of triggered remote computer
        /// actions shouldn't get violated, which should avoid some computer problems.
        /// </summary>
        /// <param name="actionRequested">the action to perform on the change</param>
        /// <param name="chg">the change; a copy of it is queued</param>
        public void WriteProjectChange(ControllerEventAction actionRequested, ProjectChange chg)
        {
            if (chg != null)
            {
                lock (changesToWrite)
                {
                    // A clone is queued, so later changes by the caller do not alter what gets
                    // written. Set is called under the lock so the record is in the list before
                    // the worker can wake.
                    PCChangeRequestRecorder record = new PCChangeRequestRecorder(actionRequested, (ProjectChange)chg.Clone());
                    changesToWrite.Add(record);
                    writeEventHandle.Set();
                }
            }
        }

        /// <summary>
        /// Writes the pending changes to the database.
        /// </summary>
        private bool WritePendingChanges()
        {
            bool success = false;

            List<PCChangeRequestRecorder> swapArea = null;

            lock (changesToWrite)
            {
                if (changesToWrite.Count > 0)
                {
                    // The pending list is copied out and emptied under the lock, so database
                    // writes happen without blocking callers that queue changes.
                    swapArea = new List<PCChangeRequestRecorder>();
                    foreach (PCChangeRequestRecorder pcr in changesToWrite)
                    {
                        swapArea.Add(pcr);
                    }
                    
                    Predicate<PCChangeRequestRecorder> match = (PCChangeRequestRecorder sd) =>
                    {
                        return true;
                    };
                    changesToWrite.RemoveAll(match);
                }
            }

            if (swapArea != null)
            {
                success = true;
                ConnectionStringSettings cs = store.GetConnectionStringSettings(TalvaNor.DATABASE_ENTITIES.RALMERIX);
                foreach (PCChangeRequestRecorder pcr in swapArea)
                {
                    // Every record is written even after a failure; success reports whether all
                    // of them were.
                    success = WriteThisChange(pcr, cs) && success;
                }
            }
            else
            {
                success = true;
            }

            return success;
        }

        /// <summary>
        /// Depending on the action passed in, perform that action on this ProjectChange.
        /// </summary>
        /// <param name="pcr">the recorded action and change</param>
        /// <param name="cs">the database connection settings</param>
        private bool WriteThisChange(PCChangeRequestRecorder pcr, ConnectionStringSettings cs)
        {
            bool success = false;

            ControllerEventAction action = pcr.action;
            switch (action)
            {
                // Intern maps to an update; any other action, including Clear, writes nothing and
                // counts as a failure.
                case ControllerEventAction.Add:
                    {
                        Int32 recs = pcr.chg.AddToDB(cs);
                        // Success means at least one row was affected.
                        success = recs > 0;
                    }
                    break;
                case ControllerEventAction.Intern:
                    {
                        Int32 recs = pcr.chg.UpdateToDB(cs);
                        success = recs > 0;
                    }
                    break;
                case ControllerEventAction.Remove:
                    {
                        Int32 recs = pcr.chg.DeleteFromDB(cs);
                        success = recs > 0;
                    }
                    break;
            }
            return success;
        }
    }
}
