/*
 * Defines a fixed-size sequential struct and a nested proxy that holds a raw pointer to one. The
 * proxy relays DataGridView cell mouse-down and mouse-up events, with that pointer, to
 * Module1.Sender_Manage and Module1.AllReportsColCellClick. The pointer is set in the constructor
 * and cleared by Detach; after Detach every relay throws ArgumentNullException rather than passing
 * a null pointer on.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace FenbeRex
{
	#region NativeStateBlock2 struct
	[StructLayout(LayoutKind.Sequential, Size=9296),UnsafeValueType]
			internal struct NativeStateBlock2
	{
		private long header;

		unsafe public class NativeSinkProxy
		{
			private NativeStateBlock2* m_p_native_target;

			// Constructor: Associates this managed object with a native object.  
			unsafe public NativeSinkProxy(NativeStateBlock2* pNativeTarget)
			{
				m_p_native_target =pNativeTarget ;
			}
			// Disconnect from native.  
			unsafe public void Detach()
			{
				m_p_native_target=null;
			}


			unsafe public void RaiseCellMouseDown(Object sender, System.Windows.Forms.DataGridViewCellMouseEventArgs e)
			{
				// The field is copied to a local so that the null check and the call use the same
				// pointer.
				NativeStateBlock2* target = m_p_native_target;
				if (target == null)
				{
					throw new ArgumentNullException("Delegate call failed: Native sink was not attached or has already detached from the managed proxy (m_p_native_target == NULL). Hint: see if native sink was destructed or not constructed properly");
				}
				Module1.Sender_Manage(target, sender, e);
			}

			unsafe public void RaiseCellMouseUp(Object sender, System.Windows.Forms.DataGridViewCellMouseEventArgs e)
			{
				NativeStateBlock2* target = m_p_native_target;
				if (target == null)
				{
					throw new ArgumentNullException("Delegate call failed: Native sink was not attached or has already detached from the managed proxy (m_p_native_target == NULL). Hint: see if native sink was destructed or not constructed properly");
				}
				Module1.AllReportsColCellClick(target, sender, e);
			}

		}
	}
	
	#endregion
}
