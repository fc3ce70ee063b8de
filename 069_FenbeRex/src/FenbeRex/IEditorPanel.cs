/*
 * Editor panel contract that extends ISupportInitialize, so callers can bracket setup with
 * BeginInit and EndInit. SetEnvironment takes the same three values as the Permissions,
 * CheckerMode and DisplayChanges properties.
 */
using System.ComponentModel;
using System.Drawing;

namespace FenbeRex
{
    public interface IEditorPanel : ISupportInitialize
    {
        int[] Permissions { get; set; }
        bool CheckerMode { get; set; }
        Color VerifyColor { get; set; }
        bool DisplayOnly { get; set; }
        Color NormalColor { get; set; }
        Color NormalBackColor { get; set; }
        bool DisplayChanges { get; set; }
        bool Changed { get; set; }
        void SetEnvironment(int[] Permissions, bool CheckerMode, bool DisplayChanges);
    }
}
