/*
 * Backs a fixed dialog that lets the user pick an element type from a drop-down list. Each
 * ElementGidEntry in the list pairs a display name with a gid. The OK button writes the chosen
 * pair into the ElementTemplate assigned to the form.
 */
using System;
using System.Windows.Forms;

namespace PelleDex
{
    /// <summary>
    /// ToString returns only the name, so that is the text the combo box shows for each entry.
    /// </summary>
    public class ElementGidEntry
    {
        public string  name;
        public uint gid;

        /// <summary>
        /// A null source gives an entry with an empty name and gid 0, the same as the default
        /// constructor.
        /// </summary>
        public ElementGidEntry(ElementGidEntry src)
        {
            if (null != src)
            {
                name = src.name;
                gid = src.gid;
            }
            else
            {
                name = string.Empty;
                gid = 0U;
            }
        }

            public ElementGidEntry() { name = string.Empty; gid = 0U; }

        public override string ToString()
        {
            return name;
        }
    };

public unsafe partial class TemplateTypePicker : Form
{
    /// <summary>
    /// If initialization throws, the partly built form is disposed before the exception is
    /// rethrown.
    /// </summary>
    public TemplateTypePicker()
    {
        try
        {
            InitializeComponent();
            helpInterface = null;
            elemTemplate = null;
        }
        catch
        {
            base.Dispose(true);
            throw;
        }
    }

    IOTIHelpInterface* _helpInterface;
    public IOTIHelpInterface* helpInterface
    {
        get { return _helpInterface; }
        set { _helpInterface = value; }
    }

    ElementTemplate _elemTemplate;
    public ElementTemplate elemTemplate
    {
        get { return _elemTemplate; }
        set { _elemTemplate = value; }
    }


    //////////////////////////////////
    // Event handlers
    //////////////////////////////////
    private void buttonOK_Click(object sender, EventArgs e)
    {
        // Leaves the template unchanged when none is assigned or nothing is selected; otherwise
        // both its type name and its gid come from the selected entry.
        if (null != elemTemplate)
        {
            ElementGidEntry gidEntry = (ElementGidEntry)(comboBox1.SelectedItem);
            if(null != gidEntry)
            {
                    elemTemplate.elementType = gidEntry.name;
                    elemTemplate.elementTypeGid = gidEntry.gid;
            }
        }
    }
}
}
