using System;
using System.Collections.Specialized;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;

namespace PelleDex
{
    /// <summary>
    /// The drop-down of a meter grid column header: sort ascending/descending and, below, what the
    /// column is filtered by. GetSortDirection gives 0 (none), 1 (ascending) or 2 (descending).
    /// </summary>
    public class DropDownSortPanel : UserControl
    {
        protected RadioButton radioAscending;
        protected RadioButton radioDescending;

        public DropDownSortPanel()
        {
            radioAscending = new RadioButton();
            radioAscending.Text = "Sort A to Z";
            radioAscending.Dock = DockStyle.Top;
            radioDescending = new RadioButton();
            radioDescending.Text = "Sort Z to A";
            radioDescending.Dock = DockStyle.Top;
            Controls.Add(radioDescending);
            Controls.Add(radioAscending);
        }

        public int GetSortDirection()
        {
            if (radioAscending.Checked)
                return 1;
            if (radioDescending.Checked)
                return 2;
            return 0;
        }
    }

    /// <summary>
    /// Header drop-down that filters by a checked list (the meter types), all checked at first.
    /// </summary>
    public class DropDownUser : DropDownSortPanel
    {
        private CheckedListBox listItems;

        public DropDownUser(StringCollection items)
        {
            listItems = new CheckedListBox();
            listItems.CheckOnClick = true;
            listItems.Dock = DockStyle.Fill;
            foreach (string s in items)
                listItems.Items.Add(s, true);
            Controls.Add(listItems);
            listItems.BringToFront();
        }

        public StringCollection GetCheckedItems()
        {
            StringCollection checkedItems = new StringCollection();
            foreach (object item in listItems.CheckedItems)
                checkedItems.Add(item.ToString());
            return checkedItems;
        }
    }

    /// <summary>
    /// Header drop-down that filters by text: rows whose value contains it stay visible.
    /// </summary>
    public class DropDownFilter : DropDownSortPanel
    {
        private TextBox textFilter;

        public DropDownFilter()
        {
            textFilter = new TextBox();
            textFilter.Dock = DockStyle.Bottom;
            Controls.Add(textFilter);
        }

        public string GetFilterText()
        {
            return textFilter.Text;
        }
    }

    /// <summary>
    /// Header cell type whose drop-down is a DropDownUser.
    /// </summary>
    public class DropDownUserCellModel : GridGenericControlCellModel
    {
        public DropDownUser ddUser;

        public DropDownUserCellModel(GridModel grid, DropDownUser ddUser)
            : base(grid)
        {
            this.ddUser = ddUser;
        }
    }

    /// <summary>
    /// Header cell type whose drop-down is a DropDownFilter.
    /// </summary>
    public class DropDownFilterCellModel : GridGenericControlCellModel
    {
        public DropDownFilter ddUser;

        public DropDownFilterCellModel(GridModel grid, DropDownFilter ddUser)
            : base(grid)
        {
            this.ddUser = ddUser;
        }
    }
}
