using System.Windows.Forms;

namespace ZalsaZo
{
    /// <summary>
    /// File dialogs of the pattern and profile libraries for XML files (and, for export, Excel
    /// files, which the caller tells by the name's extension).
    /// </summary>
    public static unsafe class XMLFileDialogs
    {
        public const string Filter = "XML files (*.xml)|*.xml|Excel files (*.xls;*.xlsx)|*.xls;*.xlsx|All files (*.*)|*.*";

        public static SaveFileDialog CreateSaveFileDialog(IOTIHelpInterface* helpInterface)
        {
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.Filter = Filter;
            dialog.DefaultExt = "xml";
            dialog.AddExtension = true;
            dialog.OverwritePrompt = true;
            return dialog;
        }

        public static OpenFileDialog CreateOpenFileDialog(IOTIHelpInterface* helpInterface)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = Filter;
            dialog.CheckFileExists = true;
            return dialog;
        }

        public static OpenFileDialog CreateOpenFileDialog(OpenDialogIntPtr* owner)
        {
            return CreateOpenFileDialog((IOTIHelpInterface*)null);
        }

        /// <summary>Tells the user that a file is not the XML it should be, and where.</summary>
        public static void ShowXmlException(System.Xml.XmlException error, string fileName, IOTIHelpInterface* helpInterface)
        {
            MessageBox.Show(string.Format("{0}\n\n{1} (line {2}, position {3})", fileName, error.Message, error.LineNumber, error.LinePosition),
                "XML file error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }

    /// <summary>File dialogs for spreadsheets (weather and external load data).</summary>
    public static unsafe class XLSFileDialogs
    {
        public const string Filter = "Excel files (*.xls;*.xlsx)|*.xls;*.xlsx|All files (*.*)|*.*";

        public static OpenFileDialog CreateOpenFileDialog(OpenDialogIntPtr* owner)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = Filter;
            dialog.CheckFileExists = true;
            return dialog;
        }
    }
}
