/*
 * Keeps two stacks of undo entries, each entry a list of recorded actions: moves, z-order changes,
 * and modify, delete or add records that hold a shape's serialized data. NewUndoEntry pushes a
 * fresh edit and empties the redo stack. PopUndoEntry and PopRedoEntry return the top entry of one
 * stack and push a reversed deep copy onto the other. Reversal negates move offsets, swaps z
 * indices, swaps Delete with Add and captures the shape data at the recorded index.
 */
using System;
using System.Collections.Generic;

using ObmeTro;
using System.Windows;

namespace TalnoLor
{
    public class SymbolUndoRedo
    {
        /// <summary>
        /// Undo holds recorded edits; redo holds reversed copies of entries that have been undone.
        /// </summary>
        private Stack<UndoEntry> m_undoEntries = new Stack<UndoEntry>();
        private Stack<UndoEntry> m_redoEntries = new Stack<UndoEntry>();

        public void NewUndoEntry(UndoEntry undoEntry)
        {
            // A new entry clears the redo stack, so older redo entries do not stay after fresh
            // edits.
            m_redoEntries.Clear();
            m_undoEntries.Push(undoEntry);
        }

        /// <summary>
        /// Returns null when nothing can be undone. Otherwise the popped entry is returned as
        /// recorded, and a reversed copy goes onto the redo stack: a move of (5, -3) becomes (-5,
        /// 3) in the redo copy.
        /// </summary>
        public UndoEntry PopUndoEntry(ViewModelSymbol symbol)
        {
            if (m_undoEntries.Count == 0)
                return null;

            UndoEntry undoEntry = m_undoEntries.Pop();
            PushRedoEntry(symbol, undoEntry);
            return undoEntry;
        }

        /// <summary>
        /// Works on a deep copy made through each action's Clone, because Reverse changes an action
        /// in place while the caller still holds the original entry. A null entry is ignored.
        /// </summary>
        public void PushRedoEntry(ViewModelSymbol symbol, UndoEntry undoEntry)
        {
            if (undoEntry == null)
                return;

            UndoEntry newEntry = new UndoEntry(undoEntry);
            foreach (ActionInfo actionInfo in newEntry)
            {
                // ModifyActionInfo.Reverse reads symbol.PathList at its recorded index, so the
                // symbol's state at this moment decides the data stored in the copy.
                actionInfo.Reverse(symbol);
            }

            m_redoEntries.Push(newEntry);
        }

        /// <summary>
        /// Counterpart of PopUndoEntry: returns null on an empty redo stack, otherwise returns the
        /// popped entry and pushes a reversed copy onto the undo stack. Unlike NewUndoEntry, this
        /// does not clear the redo stack.
        /// </summary>
        public UndoEntry PopRedoEntry(ViewModelSymbol symbol)
        {
            if (m_redoEntries.Count == 0)
                return null;

            UndoEntry undoEntry = m_redoEntries.Pop();
            PushUndoEntry(symbol, undoEntry);
            return undoEntry;
        }

        /// <summary>
        /// Same copy-then-reverse steps as PushRedoEntry, but the result goes onto the undo stack.
        /// </summary>
        public void PushUndoEntry(ViewModelSymbol symbol, UndoEntry undoEntry)
        {
            if (undoEntry == null)
                return;

            UndoEntry newEntry = new UndoEntry(undoEntry);
            foreach (ActionInfo actionInfo in newEntry)
            {
                actionInfo.Reverse(symbol);
            }

            m_undoEntries.Push(newEntry);
        }

    #region Data Structures

        /// <summary>
        /// Move and ChangeZ have their own action classes, while Modify, Delete and Add all use
        /// ModifyActionInfo.
        /// </summary>
        public enum ActionType
        {
            Move = 1,
            ChangeZ = 2,
            Modify = 3,
            Delete = 4,
            Add = 5,
        }

        /// <summary>
        /// One recorded step. Reverse turns the step into its inverse in place, and Clone copies
        /// every field so that reversing the copy leaves the source untouched.
        /// </summary>
        public abstract class ActionInfo
        {
            public ActionType m_action;
            public abstract void Reverse(ViewModelSymbol symbol);
            public abstract ActionInfo Clone();
        }

        public class MoveActionInfo : ActionInfo
        {
            public int      m_indexOfElement;
            public float    m_offsetX;
            public float    m_offsetY;

            /// <summary>
            /// Negating both offsets turns the move into its inverse. The symbol is not consulted.
            /// </summary>
            public override void Reverse(ViewModelSymbol symbol)
            {
                m_offsetX = -m_offsetX;
                m_offsetY = -m_offsetY;
            }
            public override ActionInfo Clone()
            {
                return new MoveActionInfo()
                {
                    m_action = this.m_action,
                    m_indexOfElement = this.m_indexOfElement,
                    m_offsetX = this.m_offsetX,
                    m_offsetY = this.m_offsetY
                };
            }
        }

        public class ChangeZActionInfo : ActionInfo
        {
            public int m_beforeIndex;
            public int m_afterIndex;

            /// <summary>
            /// Swapping the indices makes the action describe the way back: before 1, after 3
            /// becomes before 3, after 1.
            /// </summary>
            public override void Reverse(ViewModelSymbol symbol)
            {
                int temp = m_beforeIndex;
                m_beforeIndex = m_afterIndex;
                m_afterIndex = temp;
            }
            public override ActionInfo Clone()
            {
                return new ChangeZActionInfo()
                {
                    m_action = this.m_action,
                    m_beforeIndex = this.m_beforeIndex,
                    m_afterIndex = this.m_afterIndex
                };
            }

        }

        public class ModifyActionInfo : ActionInfo
        {
            public int m_indexOfElement;
            public string m_data;

            /// <summary>
            /// Delete and Add trade places and Modify keeps its type. The stored data is then
            /// replaced with the current data of the shape at the index, serialized as in
            /// AddModifyAction. When the index is past the end of PathList, the old data is kept.
            /// </summary>
            public override void Reverse(ViewModelSymbol symbol)
            {
                // Reverse previous action
                if (m_action == ActionType.Delete)
                    m_action = ActionType.Add;
                else if (m_action == ActionType.Add)
                    m_action = ActionType.Delete;

                // swap m_data
                // retrieve previous ViewModelShape
                if (m_indexOfElement < symbol.PathList.Count)
                {
                    ViewModelShape viewModelShape = symbol.PathList[m_indexOfElement];

                    SymbolData symbolData = new SymbolData();
                    symbolData.PathList.Add(viewModelShape.m_data);
                    this.m_data = symbolData.ToString();
                }
            }

            public override ActionInfo Clone()
            {
                return new ModifyActionInfo()
                {
                    m_action = this.m_action,
                    m_indexOfElement = this.m_indexOfElement,
                    m_data = this.m_data
                };
            }
        }

        /// <summary>
        /// A list of actions that are taken back or reapplied together. The copy constructor clones
        /// each action.
        /// </summary>
        public class UndoEntry : List<ActionInfo>
        {
            public UndoEntry()
            {}

            public UndoEntry(UndoEntry other)
            {
                foreach(ActionInfo actionInfo in other)
                {
                    this.Add(actionInfo.Clone());
                }
            }

            public void AddMoveAction(ViewModelShape shape, float offsetX, float offsetY)
            {
                MoveActionInfo info = new MoveActionInfo();
                info.m_action = ActionType.Move;
                // The shape is identified by its Id at recording time, not by reference.
                info.m_indexOfElement = shape.Id;
                info.m_offsetX = offsetX;
                info.m_offsetY = offsetY;

                Add(info);
            }

            /// <summary>
            /// Only the two z indices are kept; the shape argument is not stored.
            /// </summary>
            public void AddChangeZAction(ViewModelShape shape, int beforeIndex, int afterIndex)
            {
                ChangeZActionInfo info = new ChangeZActionInfo();
                info.m_action = ActionType.ChangeZ;
                info.m_beforeIndex = beforeIndex;
                info.m_afterIndex = afterIndex;

                Add(info);
            }

            /// <summary>
            /// Wraps the shape's data in a new SymbolData and keeps its string form, a snapshot
            /// that later edits to the shape do not change.
            /// </summary>
            void AddModifyAction(ViewModelShape shape, ActionType actionType)
            {
                ModifyActionInfo info = new ModifyActionInfo();
                info.m_action = actionType;

                SymbolData symbolData = new SymbolData();
                symbolData.PathList.Add(shape.m_data);
                info.m_data = symbolData.ToString();
                info.m_indexOfElement = shape.Id;

                Add(info);
            }

            public void AddModifyAction(ViewModelShape shape)
            {
                AddModifyAction(shape, ActionType.Modify);
            }

            public void AddDeleteAction(ViewModelShape shape)
            {
                AddModifyAction(shape, ActionType.Delete);
            }

            public void AddAddAction(ViewModelShape shape)
            {
                AddModifyAction(shape, ActionType.Add);
            }
        }
    #endregion
    }

}
