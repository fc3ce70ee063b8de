using System.Drawing;
using System.Windows.Forms;

namespace Universal_DataX_Mapping
{
    /// <summary>The messages the mapping editor shows.</summary>
    public enum CustomMsgEnum
    {
        DBNotFound, DuplicateValue, Msg, Other, RemoveMapping, RestoreDefaultDB, RestoreNotValid,
        SaveMapping, Success, XmlFileNotFound, XmlFileNotFoundInTheDirectory
    }

    /// <summary>
    /// Shows the editor's messages through MessageBox, with the owner window so that they stay on top.
    /// Questions answer Yes/No/Cancel (save) or OK/Cancel (remove, restore).
    /// </summary>
    public class CustomMessageBox
    {
        private const string CAPTION = "Universal DataX Mapping";

        public Icon Icon { get; set; }

        public DialogResult ShowCustomDialog(CustomMsgEnum msg, string dbName, IWin32Window owner, string text = "")
        {
            MessageBoxButtons buttons = MessageBoxButtons.OK;
            MessageBoxIcon icon = MessageBoxIcon.Information;
            string message;
            switch (msg)
            {
                case CustomMsgEnum.DBNotFound:
                    message = "The database " + dbName + " was not found."; icon = MessageBoxIcon.Error; break;
                case CustomMsgEnum.DuplicateValue:
                    message = "The value " + text + " is already in the list."; icon = MessageBoxIcon.Warning; break;
                case CustomMsgEnum.RemoveMapping:
                    message = "Remove the selected mapping from " + dbName + "?"; buttons = MessageBoxButtons.OKCancel; icon = MessageBoxIcon.Question; break;
                case CustomMsgEnum.RestoreDefaultDB:
                    message = "Restore the default mapping of " + dbName + "? Your changes will be lost."; buttons = MessageBoxButtons.OKCancel; icon = MessageBoxIcon.Question; break;
                case CustomMsgEnum.RestoreNotValid:
                    message = "The default mapping of " + dbName + " could not be restored."; icon = MessageBoxIcon.Error; break;
                case CustomMsgEnum.SaveMapping:
                    message = "Save the changes to the mapping" + (string.IsNullOrEmpty(dbName) ? "" : " (" + dbName + ")") + "?"; buttons = MessageBoxButtons.YesNoCancel; icon = MessageBoxIcon.Question; break;
                case CustomMsgEnum.Success:
                    message = text; break;
                case CustomMsgEnum.XmlFileNotFound:
                    message = "The mapping file of " + dbName + " was not found. A new mapping is started."; icon = MessageBoxIcon.Warning; break;
                case CustomMsgEnum.XmlFileNotFoundInTheDirectory:
                    message = "The mapping file of " + dbName + " was not found or could not be read:\n" + text + "\nA new mapping is started."; icon = MessageBoxIcon.Warning; break;
                case CustomMsgEnum.Other:
                    message = "The file could not be read."; icon = MessageBoxIcon.Error; break;
                default:
                    message = text; break;
            }
            return owner == null ? MessageBox.Show(message, CAPTION, buttons, icon) : MessageBox.Show(owner, message, CAPTION, buttons, icon);
        }
    }
}
