using System;
using System.ComponentModel;

namespace TALROREN
{
    public partial class CConsoleControl_data_CLR : IConsoleInfoInterface
    {
        public unsafe IOTIHelpInterface* m_helpInterface; // The emergency way of getting text resources to the client
        public ConsoleStatus[] consoles;
        // Converts enumerated types in C/C++ and whatever this is in managed code into proper
        // values for runtime comparison in each environment.
        public TypeConverter csConvertor;
        public CONSOLE_MODULE[] moduleIndexes;
        public string lastError;

        public unsafe CConsoleControl_data_CLR()
        {
            lastError = String.Empty;
            m_helpInterface = null;
            consoles = null;

	        csConvertor = TypeDescriptor.GetConverter(typeof(ConsoleStateEnum_CLR));

            // All the lights. Not all of these have state information in the onLine database.
            // The ones that don't ref exist are only test lights also known in OTI as non functional lights.
            // specifically these are LIGHT_ISODIALOUT_ID,
            //	LIGHT_ISODIALIN_ID, and LIGHT_READY_ID. They are
            // Not functional lights and in the current configuration are not displayed.

            moduleIndexes = new CONSOLE_MODULE[6];

            // The array position is the consoleClass taken by GetConsoleState and SetConsoleState,
            // so classes 0 to 5 map to these lights in this order.
            moduleIndexes[0] = CONSOLE_MODULE.LIGHT_REMOTEOPEN_ID;
            moduleIndexes[1] = CONSOLE_MODULE.LIGHT_ONTARGET_ID;
            moduleIndexes[2] = CONSOLE_MODULE.LIGHT_FAULT_ID;
            moduleIndexes[3] = CONSOLE_MODULE.LIGHT_REMOTEREADY_ID;
            moduleIndexes[4] = CONSOLE_MODULE.LIGHT_NORMALHOME_ID;
            moduleIndexes[5] = CONSOLE_MODULE.LIGHT_LOCALREADY_ID;
        }

        //
        //    Fetch the cs help interface.  Used to get localized messages.
        //
        public unsafe IOTIHelpInterface* HelpSource()
        {
            return m_helpInterface;
        }


        public unsafe void HelpSource(IOTIHelpInterface* hi)
        {
            m_helpInterface = hi;
        }

        public ConsoleStateEnum_CLR ToClrEnum(MODULE_STATE state)
        {
            // Mapping goes through the integer value, so the two enums must give matching members
            // the same number.
            return (ConsoleStateEnum_CLR)csConvertor.ConvertFrom((int)state);
        }

        public unsafe MODULE_STATE FromClrEnum(ConsoleStateEnum_CLR state)
        {
            return (MODULE_STATE)((int)(csConvertor.ConvertTo(state, typeof(Int32))));
        }

        public virtual int NumClients()
        {
            // The field is read once so the null check, the bounds check and the indexing all use
            // the same array even if consoles is replaced meanwhile.
            ConsoleStatus[] myConsoles = consoles;
            if (null == myConsoles)
                return 0;

            return myConsoles.Length;
        }

        public virtual string GetMachineName(int clientNum)
        {
            ConsoleStatus[] myConsoles = consoles;

            if ((null == myConsoles) || (clientNum < 0) || (clientNum >= myConsoles.Length))
                return string.Empty;

            return myConsoles[clientNum].machineName;
        }

        public virtual int GetConsoleNumber(int clientNum)
        {
            ConsoleStatus[] myConsoles = consoles;

            // -1 means there is no such client.
            if ((null == myConsoles) || (clientNum < 0) || (clientNum >= myConsoles.Length))
                return -1;

            return myConsoles[clientNum].consoleNumber;
        }

        public virtual ConsoleStateEnum_CLR GetConsoleState(int clientNum, int consoleClass)
        {
            ConsoleStatus[] myConsoles = consoles;

            // consoleClass 0 to 5 matches the six entries of moduleIndexes. A bad index or missing
            // data reads as NotEquipped.
            if ((null == myConsoles) ||
                (clientNum < 0) || (clientNum >= myConsoles.Length) ||
                (consoleClass < 0) || (consoleClass > 5))
                return ConsoleStateEnum_CLR.NotEquipped;

            ConsoleStatus cs = myConsoles[clientNum];

            return cs.states[consoleClass];
        }

        /// <summary>
        /// Marshalled as a one-byte bool for native callers.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public virtual unsafe bool IsLocalConsolePrimary()
        {
            if (null == Module1.onLineInfoPointer)
                return false;

            if (Module1.onLineInfoPointer->consoleNumber == Module1.onLineInfoPointer->primaryConsoleNumber)
                return true;

            return false;
        }


        public virtual unsafe void SetConsoleState(int clientNum, int consoleClass, ConsoleStateEnum_CLR newState)
        {
            // Without online info neither the screen nor the database is touched.
            if (null == Module1.onLineInfoPointer)
                return;

            ConsoleStatus[] myConsoles = consoles;

            if (null == myConsoles)
                return;

            if ((clientNum < 0) || (clientNum >= myConsoles.Length))
                return;

            if ((consoleClass < 0) || (consoleClass > 5))
                return;

            // Check to see if the action should be a no-op.
            ConsoleStatus cs = myConsoles[clientNum];

            // An unchanged state sends nothing to the database.
            if (cs.states[consoleClass] == newState)
                return;

            // Find the client number for the local console.
            int localConsoleNumber = GetLocalConsoleNumber();

            // The screen is updated at once only for the local console and never for HomeOn.
            // Active is drawn locally as Standby, while the database request below still sends
            // Active.
            if ((localConsoleNumber == cs.consoleNumber) && (newState != ConsoleStateEnum_CLR.HomeOn))
            {
                // Changing state on the local console. Update here to keep the screen coherent.
                ConsoleStateEnum_CLR state = (newState == ConsoleStateEnum_CLR.Active) ? ConsoleStateEnum_CLR.Standby : newState;

                Module1.pto((CONSOLE_MODULE)moduleIndexes[consoleClass], FromClrEnum(state));
            }

            // Send request to the database to make sure that it gets done everywhere.
            Module1.ptt(Module1.onLineInfoPointer,
                consoles[clientNum].consoleNumber,
                moduleIndexes[consoleClass],
                FromClrEnum(newState)
                );
        }

        public virtual String GetLastError()
        {
            return lastError;
        }
    }
}
