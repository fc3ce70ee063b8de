using System;

namespace CalsaNo.WinForms
{
    /// <summary>
    /// Decides which captured messages are shown: by event type and by keywords in one field.
    /// </summary>
    public class TraceFilter
    {
        /// <summary>
        /// In the alphabetical order of FilterDlg's sorted field list.
        /// </summary>
        public enum TraceField
        {
            Callstack,
            Datetime,
            LogicalOperationStack,
            Message,
            MessageId,
            MessageSource,
            ProcessId,
            ThreadId
        }

        private bool _Critical = true;
        private bool _Error = true;
        private bool _Warning = true;
        private bool _Information = true;
        private bool _AspDotNet = false;
        private string _Keywords = string.Empty;
        private TraceField _Field = TraceField.Message;

        public bool Critical { get { return _Critical; } set { _Critical = value; } }
        public bool Error { get { return _Error; } set { _Error = value; } }
        public bool Warning { get { return _Warning; } set { _Warning = value; } }
        public bool Information { get { return _Information; } set { _Information = value; } }
        public bool AspDotNet { get { return _AspDotNet; } set { _AspDotNet = value; } }

        /// <summary>
        /// Keywords separated by commas; a message passes when its field holds any of them
        /// (ignoring case). Empty lets every message pass.
        /// </summary>
        public string Keywords { get { return _Keywords; } set { _Keywords = value; } }
        public TraceField Field { get { return _Field; } set { _Field = value; } }

        /// <summary>
        /// True when the message's event type is one of the checked ones and its field holds a
        /// keyword.
        /// </summary>
        public bool ApplyFilter(TraceMessage Message)
        {
            string type = (Message.EventType == null) ? string.Empty : Message.EventType.Trim();
            bool typeOK = (_Critical && string.Equals(type, "Critical", StringComparison.OrdinalIgnoreCase))
                || (_Error && string.Equals(type, "Error", StringComparison.OrdinalIgnoreCase))
                || (_Warning && string.Equals(type, "Warning", StringComparison.OrdinalIgnoreCase))
                || (_Information && string.Equals(type, "Information", StringComparison.OrdinalIgnoreCase));
            if (!typeOK)
                return false;

            if (string.IsNullOrEmpty(_Keywords) || _Keywords.Trim().Length == 0)
                return true;

            string value = GetFieldValue(Message) ?? string.Empty;
            foreach (string keyword in _Keywords.Split(','))
            {
                string k = keyword.Trim();
                if (k.Length > 0 && value.IndexOf(k, StringComparison.OrdinalIgnoreCase) >= 0)
                    return true;
            }
            return false;
        }

        private string GetFieldValue(TraceMessage Message)
        {
            switch (_Field)
            {
                case TraceField.Callstack: return Message.Callstack;
                case TraceField.Datetime: return Message.DateTime;
                case TraceField.LogicalOperationStack: return Message.LogicalOperationStack;
                case TraceField.MessageId: return Message.Id;
                case TraceField.MessageSource: return Message.Source;
                case TraceField.ProcessId: return Message.ProcessId;
                case TraceField.ThreadId: return Message.ThreadId;
                default: return Message.Message;
            }
        }
    }
}
