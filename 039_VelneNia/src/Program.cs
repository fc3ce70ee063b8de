using System;
using System.Windows.Forms;
using DraleLix;
namespace VelneNia
{
    /// <summary>
    /// Main has an empty body, so the process exits as soon as it starts.
    /// </summary>
    static class Program
    {
        /// <summary>
       // The main entry point for the application.
       /// </summary>
        [STAThread]
        static void Main()
        {
        }
    }
}
