using System;
using System.Collections.Generic;
using System.Linq;


namespace VelneNia
{
    /// <summary>
    /// This Class is used to invoke Etap to SKM.
    /// </summary>
    public class DoConversion
    {
        /// <summary>
        /// This Variable is set when the SKM version check fails.
        /// </summary>
        public bool PrevInstant;
        /// <summary>
        /// This Variable stores the conversion window Handle.
        /// </summary>
        protected IntPtr m_Handle;
        /// <summary>
        /// This Variable stores the Arguments Part.
        /// </summary>
        protected List<string> m_Args;
        /// <summary>
        /// This Variable stores the SKM Window Handle.
        /// </summary>
        protected int m_SKMImportWinHandle;
        /// <summary>
        /// This constructor stores the ETAP Project details.
        /// </summary>
        /// <param name="etapprojectdir">ETAP Project Directory</param>
        /// <param name="etapprojectname">ETAP Project Name</param>
        /// <param name="xmlfromps">XMLfrom</param>
        /// <param name="etapwinhandle">ETAP Window Handle</param>
        /// <param name="skmimportwinhandle">SKM Window Handle</param>
        /// <param name="librayname">Library Name</param>
        /// <param name="SkmVersion">SKM version</param>
        /// <param name="slogan">Slogan</param>
		public DoConversion(string etapprojectdir, string etapprojectname, string xmlfromps, 
                            	string etapwinhandle, string skmimportwinhandle, string librayname, string SkmVersion, string slogan)
		{
            // Each argument is a one-letter switch with its value joined directly, for example
            // "-dC:\Proj" for the project directory.
            m_Args = new List<string>();
            m_Args.Add(string.Format("-d{0}", etapprojectdir));
            m_Args.Add(string.Format("-n{0}", etapprojectname));
            m_Args.Add(string.Format("-x{0}", xmlfromps));
			m_Args.Add(string.Format("-h{0}", etapwinhandle));        //Etap window handle
			m_Args.Add(string.Format("-b{0}", librayname));
            m_Args.Add(string.Format("-c{0}", SkmVersion));            // SKM Installed version
            m_Args.Add(string.Format("-p{0}", slogan));             // Slogan
			// A value that is not a whole number throws FormatException here, and so does a value
			// outside the Int32 range; the object is then never created.
			m_SKMImportWinHandle = System.Convert.ToInt32(skmimportwinhandle);   // SKM Window Handle
			// The handle stays zero until Convert shows the window, so MyHandle reads zero when
			// the version check fails.
			m_Handle = IntPtr.Zero;
		}
		/// <summary>
		/// This Property provides the conversion window Handle.
		/// </summary>
		public IntPtr MyHandle
		{
			get { return m_Handle; }
		}
		/// <summary>
		/// This method will invoke ETAP to SKM
		/// </summary>
		public void Convert()
		{
            frmPTWETAPDataXchange convSKM = new frmPTWETAPDataXchange();
            convSKM.Args = m_Args;
			try
			{
                // The arguments are parsed before the version check, since that check may rely on
                // the parsed values.
                convSKM.GU.ProcessArgs(m_Args.OfType<string>().ToArray());
			    bool  ret = convSKM.ProcessSKMVersion();
				if (ret)
				{
					// The handle is read only after Show, once the window has actually been
					// displayed.
					convSKM.Show();
					m_Handle = convSKM.Handle;
				}
				else
				{
				// The window is never shown here, and the caller tells this case apart from
				// success through this flag.
				PrevInstant = true;
				}
			}
			catch (System.MissingFieldException mfe)
			{
                // Only MissingFieldException is caught and reported; any other exception reaches
                // the caller.
                System.Windows.Forms.MessageBox.Show(mfe.Message);
			}
		}
    }
}
