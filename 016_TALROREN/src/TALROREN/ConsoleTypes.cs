// The console-control module's state and light enumerations and the console-information interface
// that CConsoleControl_data_CLR implements and ConsoleControlDialog reads (absent from the module's files).
using System.ComponentModel;

namespace TALROREN
{
    /// <summary>A console light's state; the numbers are the online database's codes (ConsoleStateConverter's table).</summary>
    [TypeConverter(typeof(ConsoleStateConverter))]
    public enum ConsoleStateEnum_CLR
    {
        NotEquipped = 0,
        NotAvailable = 1,
        Standby = 2,
        Active = 3,
        HomeOn = 4
    }

    /// <summary>What the console-control dialog reads and changes: the clients and their six light states.</summary>
    public interface IConsoleInfoInterface
    {
        int NumClients();
        string GetMachineName(int clientNum);
        int GetConsoleNumber(int clientNum);
        ConsoleStateEnum_CLR GetConsoleState(int clientNum, int consoleClass);
        bool IsLocalConsolePrimary();
        void SetConsoleState(int clientNum, int consoleClass, ConsoleStateEnum_CLR newState);
        string GetLastError();
    }

    public partial class CConsoleControl_data_CLR
    {
        /// <summary>The local console's number from the online information, or -1 without it.</summary>
        public unsafe int GetLocalConsoleNumber()
        {
            if (null == Module1.onLineInfoPointer)
                return -1;
            return Module1.onLineInfoPointer->consoleNumber;
        }
    }
}

/// <summary>The online system's module state codes, numbered as ConsoleStateEnum_CLR.</summary>
public enum MODULE_STATE
{
    MODULE_NOT_EQUIPPED = 0,
    MODULE_NOT_AVAILABLE = 1,
    MODULE_STANDBY = 2,
    MODULE_ACTIVE = 3,
    MODULE_HOME_ON = 4
}

/// <summary>The console lights; CConsoleControl_data_CLR maps console classes 0 to 5 onto the first six.</summary>
public enum CONSOLE_MODULE
{
    LIGHT_REMOTEOPEN_ID,
    LIGHT_ONTARGET_ID,
    LIGHT_FAULT_ID,
    LIGHT_REMOTEREADY_ID,
    LIGHT_NORMALHOME_ID,
    LIGHT_LOCALREADY_ID,
    LIGHT_ISODIALOUT_ID,
    LIGHT_ISODIALIN_ID,
    LIGHT_READY_ID
}
