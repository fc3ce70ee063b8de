/*
 * Pairs a machine name and console number with six console states, starting with a null name,
 * number -1 and every state NotEquipped.
 */
using System.Windows.Forms;

namespace TALROREN
{
    using MarshalType = System.Runtime.InteropServices.MarshalAsAttribute;
    using UType = System.Runtime.InteropServices.UnmanagedType;

    // machine name and console state information

    public class ConsoleStatus
	{
		public ConsoleStatus()
		{
			machineName = null;
			states = new ConsoleStateEnum_CLR[6];
			for(int i = 0; i < 6; ++i)
			{
				// Without this loop, each slot would hold the enum's zero value instead.
				states[i] = ConsoleStateEnum_CLR.NotEquipped;
			}
		}
		
		public string machineName;
        public int consoleNumber = -1;
		public ConsoleStateEnum_CLR[] states;
	}
}
