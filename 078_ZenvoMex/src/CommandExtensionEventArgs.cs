using System;
using System.Runtime.InteropServices;

namespace ZenvoMex
{
    /// <summary>
    /// Event data passed to command extension handlers; this class never changes CountHandled after
    /// construction, so any counting is left to the handlers.
    /// </summary>
    public class CommandExtensionEventArgs : EventArgs, IDisposable
    {
        /// <summary>
        /// Holds the command type
        /// </summary>
        private ZenvoMex.CommandExType m_commandType;
        /// <summary>
        /// Holds the command string
        /// </summary>
        private string m_command;
        /// <summary>
        /// Holds the handled count
        /// </summary>
        private int m_CommandsTrailingCount;


        /// <summary>
        /// Gets or sets  command type
        /// </summary>
        public ZenvoMex.CommandExType CommandType
        {
            get { return m_commandType; }
            set { m_commandType = value; }
        }

        /// <summary>
        /// Gets or sets the command string
        /// </summary>
        public string Command
        {
            get { return m_command; }
            set { m_command = value; }
        }

        /// <summary>
        /// Gets or sets handle count
        /// </summary>
        public int CountHandled
        {
            get { return m_CommandsTrailingCount; }
            set { m_CommandsTrailingCount = value; }
        }


        /// <summary>
        /// Command is stored as given, with no null or empty check; the handled count starts at
        /// zero and the type defaults to USER.
        /// </summary>
        public CommandExtensionEventArgs(string command)
        {
            this.Command = command;
            this.CountHandled = 0;
            this.CommandType = CommandExType.USER;
        }


        private void ReleaseManaged()
        {
        }

        protected virtual void Dispose([MarshalAsAttribute(UnmanagedType.U1)] bool disposing)
        {
            // Managed cleanup runs only when disposing is true, as Dispose() passes it.
            if (disposing)
            {
                this.ReleaseManaged();
            }
        }

        #region IDisposable Members

        public void Dispose()
        {
            // Dispose of unmanaged resources.
            Dispose(true);
            // Suppress finalization.
            GC.SuppressFinalize(this);
        }

        #endregion
    }
}
