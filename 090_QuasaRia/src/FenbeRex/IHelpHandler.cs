/*
 * Defines a help callback plus two COM-dispatchable lookups with fixed dispatch IDs.
 */
using System.Runtime.InteropServices;

namespace FenbeRex
{
	public interface IHelpHandler
	{
        void OnHelp(int nID);
        [DispId(1)] bool GetKeys(out string returnValues);
        [DispId(2)] bool GetValues(string key, out string returnValues);
	}
}
