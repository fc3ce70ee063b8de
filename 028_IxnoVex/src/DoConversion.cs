/*
 * Packs project settings into switch-style argument strings and hands them to an EZPowerUC window,
 * which it shows and whose handle it keeps. Each value gets a one-letter switch prefix, as in
 * "-dC:\proj". The import window handle is parsed to an int but is not among the arguments.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using TalviRix;
using TormeLia;

namespace IxnoVex
{
    public class DoConversion
    {
        /// <summary>
        /// list to hold command line args
        /// </summary>
        protected List<string> m_Args;
        /// <summary>
        /// window handle of SKM importer
        /// </summary>
        protected int m_SKMImportWinHandle;
        public bool PrevInstant;

        protected IntPtr m_Handle;

        public IntPtr MyHandle
        {
            get { return m_Handle; }
        }

        public DoConversion(string etapprojectdir, string etapprojectname,
            string xmlfromps, string etapwinhandle, string skmimportwinhandle,
            string librayname, string ezpVersion, string xValue, string yValue)
        {
            m_Args = new List<string>();
            m_Args.Add(string.Format("-d{0}", etapprojectdir));
            m_Args.Add(string.Format("-n{0}", etapprojectname));
            m_Args.Add(string.Format("-x{0}", xmlfromps));
            m_Args.Add(string.Format("-h{0}", etapwinhandle));
            m_Args.Add(string.Format("-b{0}", librayname));
            m_Args.Add(string.Format("-c{0}", ezpVersion));
            m_Args.Add(string.Format("-z{0}", xValue));
            m_Args.Add(string.Format("-y{0}", yValue));

            // Convert.ToInt32 throws FormatException for non-numeric text; a null string gives 0.
            m_SKMImportWinHandle = System.Convert.ToInt32(skmimportwinhandle);
            m_Handle = IntPtr.Zero;
        }

        public void Convert()
        {
            EZPowerUC ezPUC = new EZPowerUC();
            try
            {
                ezPUC.ProcessArgs(m_Args.ToArray());
                ezPUC.Show();
                // MyHandle stays IntPtr.Zero until this line runs. A MissingFieldException leaves
                // it at zero and is only shown in a message box, while other exceptions propagate.
                m_Handle = ezPUC.Handle;
            }
            catch (System.MissingFieldException mfe)
            {
                MessageBox.Show(mfe.Message);
            }
        }
    }
}
