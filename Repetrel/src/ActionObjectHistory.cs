using System.Collections.Generic;

namespace Repetrel
{
    /// <summary>What an undo/redo entry records: objects added, removed, parameters or positions.</summary>
    public enum UndoRedoType
    {
        ADD,
        REMOVE,
        PARAM,
        POSITION,
    }

    /// <summary>One object's node and its parameter string (ActionObject.GetParamString) at the time of the entry.</summary>
    public class ObjectLog
    {
        public ActionObjectTreeNode node;
        public string values;
    }

    /// <summary>One undo/redo entry: its type and the objects it logs.</summary>
    public class UndoRedoAction
    {
        public UndoRedoType Type;
        public List<ObjectLog> objectLogs = new List<ObjectLog>();
    }

    /// <summary>
    /// The composer's undo/redo list. CurrentPos is the index of the last entry in force (-1 when
    /// none); pushing drops the entries after it (the undone ones) and appends.
    /// </summary>
    public class ActionObjectHistory
    {
        readonly List<UndoRedoAction> actions = new List<UndoRedoAction>();

        public int CurrentPos { get; set; } = -1;

        public int Size => actions.Count;

        public void push(UndoRedoAction action)
        {
            int keep = CurrentPos + 1;
            if (keep < 0) keep = 0;
            if (keep < actions.Count) actions.RemoveRange(keep, actions.Count - keep);
            actions.Add(action);
            CurrentPos = actions.Count - 1;
        }

        /// <summary>The entry at index, or null when out of range.</summary>
        public UndoRedoAction GetAction(int index)
        {
            if (index < 0 || index >= actions.Count) return null;
            return actions[index];
        }
    }
}
