/*
 * Holds layout settings for a grid control: position, size, header sizes, row height, and column
 * descriptions with header text, width, an int type code and a data type. ColTypes numbers four
 * kinds from 0.
 */
using System;
using System.Collections.Generic;

namespace MelraTo
{
    public class UniversalFilteringParams
    {
        public struct Column
        {
            public string m_HeaderText;
            public int m_Width;
            public int m_ColType;
            public Type m_DataType;
        }
        public int CtrlX;
        public int CtrlY;
        public int CtrlWidth;
        public int CtrlHeight;
        public int RowHdrWidth;
        public int ColHdrHeight;
        public int RowHeight;

        public List< UniversalFilteringParams.Column> Columns;

        public enum ColTypes
        {
            FilterText = 0, Text, Combo, ChkBox
        }
    }
}
