/*
 * Keeps undo and redo history for timetable edits as numbered levels, each a list of HistoryRecord
 * entries, in two static dictionaries reached through the TrainScheduleHistoryManager singleton.
 * Editing code calls the Log*Action methods. Each call opens a new level, or one level serves a
 * whole batch while MultipleUndoMode is on. Undo pops the top level, carries out its inverse and
 * fills a matching redo level. Redo pops a redo level and reapplies it, which logs fresh history.
 * UndoMode blocks logging while old values are replayed, and RowInTrainScheduler's setters check
 * it before logging.
 */
using System;
using System.Collections.Generic;

namespace RaldeLia
{
    /// <summary>
    /// One logged change, where Index, DataItem and Parent carry different things per kind. For
    /// UpdateTrainStop they hold the slot, a Stop snapshot and the RowInTrainScheduler. For
    /// DeleteTrain they hold a TrainAssign and an int position. For NewTrain, DataItem holds the
    /// new train id.
    /// </summary>
    public class HistoryRecord
    {
        public enum HistoryAction{ Delete, Add, Update }
        /// <summary>
        /// None is what GetUndoOpositeProperty returns for kinds that have no mapped inverse.
        /// </summary>
        public enum PropertyChanged { UpdateTrainStop, NewTrain, NewTrainStop, DeleteTrain, DeleteTrainStop, None }

        public int Index { get; set; }
        public object DataItem { get; set; }
        public PropertyChanged Property { get; set; }
        public object Parent { get; set; }
        public HistoryAction Action { get; set; }

        public HistoryRecord()
        { }

        public HistoryRecord(int index, object dataItem, PropertyChanged property, object parent, HistoryAction action)
        {
            Index = index;
            DataItem = dataItem;
            Property = property;
            Parent = parent;
            Action = action;
        }
    }

    internal class TrainScheduleHistoryManager
    {
        /// <summary>
        /// volatile together with the lock in Instance gives double-checked creation of a single
        /// shared manager.
        /// </summary>
        private static volatile TrainScheduleHistoryManager instance;
        private static object syncRoot = new Object();

        /// <summary>
        /// Maps level number to records. HistoryLogKey names the top level and is -1 when nothing
        /// is logged. Because the dictionary is static, every access to the manager shares it.
        /// </summary>
        static Dictionary<int, List<HistoryRecord>> historyLog = new Dictionary<int, List<HistoryRecord>>();
        /// <summary>
        /// Redo levels, keyed by RedoLogKey and filled by PerformUndoAction.
        /// </summary>
        static Dictionary<int, List<HistoryRecord>> redoHistoryLog = new Dictionary<int, List<HistoryRecord>>();
        public bool UndoMode { get; private set; }
        bool RedoMode { get; set; }
        /// <summary>
        /// Set once the first log call of a MultipleUndoMode batch has opened a level, so later
        /// calls in the same batch reuse that level.
        /// </summary>
        private bool bKeyIncreased = false;

        private bool bMultipleUndoMode = false;
        /// <summary>
        /// Redo turns this off around the departure setter, so one stop update produces only one
        /// record.
        /// </summary>
        public bool AddNewRecordToLog { get; set; }
        public int HistoryLogKey { get; set; }
        public int RedoLogKey { get; set; }

        public bool MultipleUndoMode
        {
            get{
                return bMultipleUndoMode;
            }
            set
            {
                // Ending a batch clears the flag, so the next batch opens a new level instead of
                // appending to the last one.
                if (value == false)
                {
                    bKeyIncreased = false;
                }
                bMultipleUndoMode = value;
            }
        }

        private TrainScheduleHistoryManager()
        {
            // Both keys start at -1, so the first logged action lands on level 0.
            HistoryLogKey = -1;
            RedoLogKey = -1;
            AddNewRecordToLog = true;
        }

        public static TrainScheduleHistoryManager Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                        {
                            instance = new TrainScheduleHistoryManager();
                        }
                    }
                }
                return instance;
            }
        }

        /// <summary>
        /// Empties both logs and resets both keys to -1. UndoMode, batch mode and AddNewRecordToLog
        /// keep their values.
        /// </summary>
        public void ClearHistory()
        {
            HistoryLogKey = -1;
            RedoLogKey = -1;
            historyLog.Clear();
            redoHistoryLog.Clear();
        }

        /// <summary>
        /// Maps a change to the kind that reverses it. UpdateTrainStop maps to itself, and
        /// NewTrainStop falls to the default and yields None.
        /// </summary>
        public HistoryRecord.PropertyChanged GetUndoOpositeProperty(HistoryRecord.PropertyChanged property)
        { 
            switch(property){
                case HistoryRecord.PropertyChanged.DeleteTrain:
                    return HistoryRecord.PropertyChanged.NewTrain;
                case HistoryRecord.PropertyChanged.NewTrain:
                    return HistoryRecord.PropertyChanged.DeleteTrain;
                case HistoryRecord.PropertyChanged.UpdateTrainStop:
                    return HistoryRecord.PropertyChanged.UpdateTrainStop;
                case HistoryRecord.PropertyChanged.DeleteTrainStop:
                    return HistoryRecord.PropertyChanged.NewTrainStop;
                default:
                    return HistoryRecord.PropertyChanged.None;
            }
        }

        /// <summary>
        /// Removes the top history level and hands a copy of its records back through
        /// currentRecord, or null when the log is empty. With autoUndo the records are not applied,
        /// and UndoMode is not reset here. Otherwise a redo level is reserved, the inverse is
        /// carried out, and the reservation is dropped if nothing was written to it.
        /// </summary>
        public void Undo(bool autoUndo, out List<HistoryRecord> currentRecord)
        {
            if (historyLog.Count == 0)
            {
                currentRecord = null;
                return;
            }
            UndoMode = true;
            // The copy is taken before the stored list is emptied, so the caller's list survives
            // the RemoveRange. HistoryLogKey must name an existing level whenever the log is not
            // empty.
            currentRecord= new List<HistoryRecord>(historyLog[HistoryLogKey]);
            historyLog[HistoryLogKey].RemoveRange(0, historyLog[HistoryLogKey].Count);
            historyLog.Remove(HistoryLogKey);
            HistoryLogKey--;
            if (!autoUndo)
            {
                // PerformUndoAction writes its redo records under this key. Example: RedoLogKey -1
                // becomes 0, and if no record is stored under 0 it goes back to -1.
                RedoLogKey++;
                PerformUndoAction(currentRecord);
                if (!redoHistoryLog.ContainsKey(RedoLogKey)) RedoLogKey--;
                UndoMode = false;
            }
        }

        /// <summary>
        /// Pops the redo level at RedoLogKey into currentRecord, or sets null when the redo log is
        /// empty. Unless autoRedo is set, the level is reapplied, and its actions are logged again
        /// as new history through LogAction.
        /// </summary>
        public void Redo(bool autoRedo, out List<HistoryRecord> currentRecord)
        {
            if (redoHistoryLog.Count == 0)
            {
                currentRecord = null;
                return;
            }
            RedoMode = true;
            currentRecord = new List<HistoryRecord>(redoHistoryLog[RedoLogKey]);
            redoHistoryLog[RedoLogKey].RemoveRange(0, redoHistoryLog[RedoLogKey].Count);
            redoHistoryLog.Remove(RedoLogKey);
            RedoLogKey--;
            if (!autoRedo)
            {
                PerformRedoAction(currentRecord);
                RedoMode = false;
            }
        }

        /// <summary>
        /// Carries out the inverse of one history level and stores, under the current RedoLogKey,
        /// what redo needs to reapply it. Undo has UndoMode on while this runs, so the row setters
        /// it calls do not log.
        /// </summary>
        void PerformUndoAction(List<HistoryRecord> records)
        {
            foreach (HistoryRecord record in records)
            {
                int newTrainID = -1;
                TrainAssign trainAssign = null;
                switch (record.Action)
                {
                    case HistoryRecord.HistoryAction.Delete:
                        if (record != null && record.Property == HistoryRecord.PropertyChanged.DeleteTrain)
                        {
                            trainAssign = record.DataItem as TrainAssign;
                            // Parent holds the list position stored by LogDeleteAction. Position 0
                            // reinserts with mode 1 at 0. A position p above 0 uses mode 2 at p -
                            // 1, so position 3 gives mode 2 at 2.
                            int index = (int)record.Parent;
                            // undo delete action
                            TrainTrip.Insert(1, trainAssign.TrainTrip, false,
                                                (TrackTimetableEditor.NewTrain)(index > 0 ? 2 : 1), index > 0 ? index - 1 : index,
                                                trainAssign.TrainTripIndex, out newTrainID);

                            //create opposite action to redo the delete action
                            HistoryRecord redoRecord = new HistoryRecord(0, trainAssign,
                                                                          HistoryRecord.PropertyChanged.DeleteTrain, index,
                                                                          HistoryRecord.HistoryAction.Delete);
                            // Appends to the reserved redo level, creating the level on its first
                            // record.
                            if (redoHistoryLog.ContainsKey(RedoLogKey))
                            {
                                redoHistoryLog[RedoLogKey].Add(redoRecord);
                            }
                            else
                            {
                                redoHistoryLog.Add(RedoLogKey, new List<HistoryRecord>() { redoRecord });
                            }
                        }
                        else if (record != null && record.Property == HistoryRecord.PropertyChanged.DeleteTrainStop)
                        {
                            TrainStop trainStop = record.DataItem as TrainStop;
                            // Writing the saved TrainStop back through Update restores the deleted
                            // stop.
                            trainStop.Update();

                            // The opposite record is given the restored stop.
                            HistoryRecord redoRecord = new HistoryRecord(0, trainStop,
                                                                         HistoryRecord.PropertyChanged.DeleteTrainStop, record.Parent,
                                                                         HistoryRecord.HistoryAction.Delete);
                            if (redoHistoryLog.ContainsKey(RedoLogKey))
                            {
                                redoHistoryLog[RedoLogKey].Add(redoRecord);
                            }
                            else
                            {
                                redoHistoryLog.Add(RedoLogKey, new List<HistoryRecord>() { redoRecord });
                            }
                        }
                        break;
                    case HistoryRecord.HistoryAction.Add:
                        // A new-train level is reversed here, even when it holds only the train
                        // record.
                        if (record != null && record.Property == HistoryRecord.PropertyChanged.NewTrain)
                        {
                            //delete all train stops
                            for (int i = records.Count - 1; i >= 0; i--)
                            {
                                // Scans from the end of the level, and only NewTrain records take
                                // this path. Their DataItem is the id of the train to remove.
                                HistoryRecord rec = records[i];
                                if (rec != null && rec.Property == HistoryRecord.PropertyChanged.NewTrain)
                                {
                                    // Numbers the train's stops 0, 1, 2 in the order the database
                                    // returns them. Redo then restores them with these IIDs and
                                    // indices.
                                    int internalIndex = 0;
                                    //first find the train and the prepare the train stops
                                    List<TrainStop> trainStops = DatabaseTrainAssign.SelectTrainStops(CurrentRouteTimetable.Instance.Item.IID,
                                                                                                      (int)rec.DataItem);
                                    foreach (TrainStop trainStop in trainStops)
                                    {
                                        // set the proper indices
                                        trainStop.IID = internalIndex;
                                        trainStop.TrainTripIID = (int)rec.DataItem;

                                        // add opposite operations to revert the delete action
                                        HistoryRecord redoRecord = new HistoryRecord(internalIndex, trainStop,
                                                                        HistoryRecord.PropertyChanged.NewTrainStop, rec.Parent,
                                                                        HistoryRecord.HistoryAction.Add);
                                        if (redoHistoryLog.ContainsKey(RedoLogKey))
                                        {
                                            redoHistoryLog[RedoLogKey].Add(redoRecord);
                                        }
                                        else
                                        {
                                            redoHistoryLog.Add(RedoLogKey,
                                                                new List<HistoryRecord>() { redoRecord });
                                        }
                                        internalIndex += 1;
                                    }

                                    // delete the record from database for good, we have backup
                                    new EditorTrain(EditorTrain.OpenType.Delete, (int)rec.DataItem, -1);

                                    // put the train as data item and prepare it to be reapplied
                                    TrainAssign deletedTrain = CurrentRouteTimetable.Instance.Item.GetTrainTripByID((int)rec.DataItem);
                                    // Parent now holds the train id and DataItem the TrainAssign,
                                    // which is the shape PerformRedoAction's NewTrain branch casts
                                    // to.
                                    rec.Parent = (int)rec.DataItem;
                                    rec.DataItem = deletedTrain;
                                    if (redoHistoryLog.ContainsKey(RedoLogKey))
                                    {
                                        // Inserted at the front so redo recreates the train before
                                        // it replays the NewTrainStop records stored behind it.
                                        redoHistoryLog[RedoLogKey].Insert(0, rec);
                                    }
                                    else
                                    {
                                        redoHistoryLog.Add(RedoLogKey,
                                                            new List<HistoryRecord>() { rec });
                                    }
                                }
                            }
                            // Returns from the whole method, because the inner loop has already
                            // handled every NewTrain record of the level. Records of other kinds
                            // that come later in the level are not visited.
                            return;
                        }
                        break;
                    case HistoryRecord.HistoryAction.Update:
                        if (record != null && record.Property == HistoryRecord.PropertyChanged.UpdateTrainStop)
                        {
                            // DataItem is the Stop snapshot taken before the edit, and Parent is
                            // the row it was taken from.
                            RowInTrainScheduler.Stop updatedStop = record.DataItem as RowInTrainScheduler.Stop;
                            RowInTrainScheduler currentRow = record.Parent as RowInTrainScheduler;

                            //obtain the current updated time
                            TimeSpan arrivalTime = currentRow.GetTrainArrivalTime(record.Index);
                            TimeSpan departureTime = currentRow.GetTrainDepartureTime(record.Index);
                            // oppositeStop keeps the times being undone, so redo can put them
                            // back.
                            RowInTrainScheduler.Stop oppositeStop = new RowInTrainScheduler.Stop(updatedStop);
                            oppositeStop.ArrivalTime = arrivalTime;
                            oppositeStop.DepartureTime = departureTime;
                            // The same record object goes into the redo level, and its DataItem is
                            // swapped below. Because the list holds a reference, redo sees
                            // oppositeStop.
                            if (redoHistoryLog.ContainsKey(RedoLogKey))
                            {
                                redoHistoryLog[RedoLogKey].Add(record);
                            }
                            else
                            {
                                redoHistoryLog.Add(RedoLogKey,
                                                    new List<HistoryRecord>() { record });
                            }

                            //update the train stops
                            currentRow.SetTrainArrivalTime(record.Index, updatedStop.ArrivalTime);
                            // UndoMode is on, so neither setter logs. The reverted values reach
                            // the database through the setters.
                            currentRow.SetTrainDepartureTime(record.Index, updatedStop.DepartureTime);

                            //prepare the data item for redoHistory

                            record.DataItem = oppositeStop;
                        }
                        break;
                }
            }
        }

        void PerformRedoAction(List<HistoryRecord> records)
        {
            // Batch mode makes every LogAction call during this redo land on one new history
            // level, so a later undo reverses the whole redo at once.
            MultipleUndoMode = true;
            foreach (HistoryRecord record in records)
            {
                switch (record.Action)
                {
                    case HistoryRecord.HistoryAction.Add:
                        if (record != null && record.Property == HistoryRecord.PropertyChanged.NewTrain)
                        {
                            int newTrainID= -1;
                            TrainAssign trainAssign = record.DataItem as TrainAssign;
                            int index = (int)record.Parent;
                            // redo add action - add new train
                            TrainTrip.Insert(1, trainAssign.TrainTrip, false,
                                                (TrackTimetableEditor.NewTrain)(index > 0 ? 2 : 1), index > 0 ? index - 1 : index,
                                                trainAssign.TrainTripIndex, out newTrainID);
                            // insertAt 0 puts the NewTrain record at the front of this level's
                            // list, even if stop records were logged there before it.
                            LogInsertAction(HistoryRecord.PropertyChanged.NewTrain, newTrainID, 0);
                            
                            //no need to create opposite action, it's already taken care of in undo proc.
                        }
                        else if (record != null && record.Property == HistoryRecord.PropertyChanged.NewTrainStop)
                        {
                            TrainStop trainStop = record.DataItem as TrainStop;
                            if(trainStop!=null)
                            {
                                trainStop.Update();
                                // insertAt -1 appends the stop record to the same batch level.
                                LogInsertAction(HistoryRecord.PropertyChanged.NewTrainStop, trainStop, -1);
                            }
                            //no need to create opposite action, it's already taken care of in undo proc.
                        }
                        break;
                    case HistoryRecord.HistoryAction.Delete:
                        if (record != null && record.Property == HistoryRecord.PropertyChanged.DeleteTrain)
                        {
                            TrainAssign trainAssign = record.DataItem as TrainAssign;
                            // Parent is the position saved by LogDeleteAction. It is passed to
                            // EditorTrain with the train's TrainTripIndex, and no new history is
                            // logged here.
                            int index = (int)record.Parent;
                            // redo delete action - delete the train
                            new EditorTrain(EditorTrain.OpenType.Delete, trainAssign.TrainTripIndex, index);


                            //no need to create opposite action, it's already taken care of in undo proc.
                        }
                        break;
                    case HistoryRecord.HistoryAction.Update:
                        if (record != null && record.Property == HistoryRecord.PropertyChanged.UpdateTrainStop)
                        {
                            // Current times are read at updatedStop.TrainShowID, while the writes
                            // below use record.Index.
                            RowInTrainScheduler.Stop updatedStop = record.DataItem as RowInTrainScheduler.Stop;
                            RowInTrainScheduler currentRow = record.Parent as RowInTrainScheduler;

                            //obtain the current updated time
                            TimeSpan arrivalTime = currentRow.GetTrainArrivalTime(updatedStop.TrainShowID);
                            TimeSpan departureTime = currentRow.GetTrainDepartureTime(updatedStop.TrainShowID);
                            RowInTrainScheduler.Stop oppositeStop = new RowInTrainScheduler.Stop(updatedStop);
                            oppositeStop.ArrivalTime = arrivalTime;
                            oppositeStop.DepartureTime = departureTime;

                            //update the train stops
                            currentRow.SetTrainArrivalTime(record.Index, updatedStop.ArrivalTime);
                            // With UndoMode off, the arrival setter has just logged the old
                            // values. Turning this flag off keeps the departure setter from adding
                            // a second record to the level.
                            AddNewRecordToLog = false;
                            currentRow.SetTrainDepartureTime(record.Index, updatedStop.DepartureTime);
                            AddNewRecordToLog = true;

                            //prepare the data item for undoHistory
                            record.DataItem = oppositeStop;
                        }
                        break;
                }
            }
            // Ends the batch, which also clears bKeyIncreased for the next one.
            MultipleUndoMode = false;
        }

        /// <summary>
        /// Adds a record to history unless undo is replaying. Outside batch mode each call opens a
        /// new level, and in batch mode only the first call does. Example: with HistoryLogKey 4,
        /// three calls in one batch all go to level 5, while three calls outside a batch go to
        /// levels 5, 6 and 7.
        /// </summary>
        private void LogAction(HistoryRecord record, int insertAt = -1)
        {
             if (!UndoMode)
            {
                //if multiple undo action then we need to log it on same level
                if (MultipleUndoMode)
                {
                    if (!bKeyIncreased)
                    {
                        HistoryLogKey += 1;
                        bKeyIncreased = true;
                    }
                }
                else HistoryLogKey += 1;

                if (historyLog.ContainsKey(HistoryLogKey))
                {
                    // insertAt applies only when the level already exists. A new level always
                    // starts with just this record.
                    if (insertAt > -1)
                    {
                        historyLog[HistoryLogKey].Insert(insertAt, record);
                    }
                    else
                    {
                        historyLog[HistoryLogKey].Add(record);
                    }
                }
                else
                {
                    historyLog.Add(HistoryLogKey, new List<HistoryRecord>() { record });
                }
            }
        }

        /// <summary>
        /// RowInTrainScheduler's setters call this with the slot index, a Stop copy taken before
        /// the change, and the row itself, which is what the Update branches of undo and redo cast
        /// back.
        /// </summary>
        public void LogUpdateAction(int index, HistoryRecord.PropertyChanged property, object updatedData, object parent)
        {
            HistoryRecord record = new HistoryRecord()
            {
                Action = HistoryRecord.HistoryAction.Update,
                Index = index,
                Property = property,
                DataItem = updatedData,
                Parent = parent
            };
            LogAction(record);
        }

        /// <summary>
        /// Index stays 0 and Parent stays null. addedData is a train id for NewTrain or a TrainStop
        /// for NewTrainStop.
        /// </summary>
        public void LogInsertAction(HistoryRecord.PropertyChanged property, object addedData, int insertAt)
        {
            HistoryRecord record = new HistoryRecord()
            {
                Action = HistoryRecord.HistoryAction.Add,
                Property = property,
                DataItem = addedData
            };
            LogAction(record, insertAt);
        }

        /// <summary>
        /// moreData becomes Parent. For DeleteTrain, both the undo and redo paths cast it to an int
        /// list position.
        /// </summary>
        public void LogDeleteAction(HistoryRecord.PropertyChanged property, object deletedData, int moreData)
        {
            HistoryRecord record = new HistoryRecord()
            {
                Action = HistoryRecord.HistoryAction.Delete,
                Property = property,
                DataItem = deletedData,
                Parent = moreData
            };

            LogAction(record);
        }
    }
}
