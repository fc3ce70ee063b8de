/*
 * Holds the display and identity settings for one grid column as plain get/set properties, with no
 * checks or grid logic of its own. A column can point to a parent Column, so columns can form a
 * tree. Defaults give a visible column with black text on white, both positions at 1, and type
 * "Energy".
 */
using System;
using Syncfusion.Windows.Forms.Grid;
using System.Drawing;


namespace ETEAView
{
    public class Column
    {

        //Column attributes.
        protected Column parent;        
        protected bool isExpImp = false;
        protected bool visible = true;
        protected Color backColor = Color.White;
        protected Color textColor = Color.Black;
        protected string displayText = "";
        protected string name = "";
        /// <summary>
        /// Index and ColumnIndex are separate values; both start at 1, and this class never keeps
        /// them in step.
        /// </summary>
        protected int index = 1;
        protected int columnIndex = 1;
        protected string type = "Energy";

        public Column()
        {
           
        }


        public bool Visible
        {
            get { return visible; }
            set { visible = value; }
        }

        public Color BackColor
        {
            get { return backColor; }
            set { backColor = value; }
        }

        public Color TextColor
        {
            get { return textColor; }
            set { textColor = value; }
        }

        public string DisplayText
        {
            get { return displayText; }
            set { displayText = value; }
        }
        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public int ColumnIndex
        {
            get { return columnIndex; }
            set { columnIndex = value; }
        }

        public int Index
        {
            get { return index; }
            set { index = value; }
        }

        /// <summary>
        /// Parent stays null unless it is set, so code that walks up through parents must stop at
        /// null.
        /// </summary>
        public Column Parent
        {
            get { return parent; }
            set { parent = value; }
        }
       
        public bool IsExpImp
        {
            get { return isExpImp; }
            set { isExpImp = value; }
        }

        public string Type
        {
            get { return type; }
            set { type = value; }
        }
    }
}
