/*
 * A filter grid view for relay quick picks, linked to a native CQkpickDialog parent. Initialize
 * records the parent and sets up filters. PreApplyFilter marks the grid as changed, and IsChanged
 * reports that flag.
 */
using System;
using MelraTo;
using System.Windows.Forms;
using System.Drawing;
using RenvaRex;
using System.Runtime.InteropServices;
using System.Reflection;

namespace RelayQuickPickEditor
{
    [DefaultMember("Item")]
    public class RelayQuickPickGridView : MfcDialogFilterGridView
    {
		protected unsafe CQkpickDialog* m_pParent;           //< Parent dialog object
        protected bool m_bInternalChange; 

        protected bool m_bNotify;

        private bool m_bFilterEnabled;
        /// <summary>
        /// Bitmap to use when there are filters applied, could have bitmap for each column
        /// </summary>
        private unsafe CBitmap* m_bmpFilterNormal;
        private unsafe CBitmap* m_bmpFilterActive;

        public unsafe RelayQuickPickGridView()
        {
            // If anything before this flag is set throws, the finally block disposes the partly
            // built control, and the exception still propagates.
            bool InvokingInstantiation = false;

            try
            {
                m_bFilterEnabled = false;
                m_bNotify = false;
                m_pParent = null;

                ReadOnlyColor = Color.White;
                InvokingInstantiation = true;
            }
            finally
            {
                if (!InvokingInstantiation)
                    Dispose(true);
            }


        }
        /// <summary>
        /// Always returns true; U1 marshals the result as a one-byte boolean for native callers.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
		public bool IsInitialized()
        {
            return true;
        }

		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool Initialize(CQkpickDialog* hParent)
        {
            // The parent is stored before InitializeFilters runs. hParent is dereferenced, so it
            // must not be null.
            m_pParent = hParent;
            IntPtr ip;
            ip = (IntPtr)hParent->m_hWnd;
            
            InitializeFilters();

            return true;
        }

        public void SetNotify([MarshalAs(UnmanagedType.U1)] bool bNotify)
        {
            m_bNotify = bNotify;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool IsChanged()
        {
            return m_bInternalChange;
        }

        protected override void PreApplyFilter()
        {
             // Nothing in this class resets the flag, so IsChanged stays true after the first
             // filter is applied.
             m_bInternalChange = true;
        }
    }
}
