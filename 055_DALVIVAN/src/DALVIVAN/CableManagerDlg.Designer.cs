#pragma warning disable 1591 // Disable warning about missing comments in generated files

namespace DALVIVAN
{
    public partial class CableManagerDlg : System.Windows.Forms.Form
    {
        /// <summary>
        /// The GetAdjustedTabIndex
        /// </summary>
        /// <param name="colIndexWithOffset">The colIndexWithOffset <see cref="int"/></param>
        /// <returns>The <see cref="int"/></returns>
        public int GetAdjustedTabIndex(int colIndexWithOffset)
        {
            int adjustedIndex = colIndexWithOffset;
            if (colIndexWithOffset <= 4)
                adjustedIndex = colIndexWithOffset;
            else if (colIndexWithOffset <= GridColumn011.Index)
                adjustedIndex = colIndexWithOffset;
            else if (colIndexWithOffset <= GridColumn025.Index)
                adjustedIndex = colIndexWithOffset - GridColumn011.Index + 4;
            else if (colIndexWithOffset <= GridColumn043.Index)
                adjustedIndex = colIndexWithOffset - GridColumn025.Index + 4;
            else if (colIndexWithOffset <= GridColumn051.Index)
                adjustedIndex = colIndexWithOffset - GridColumn043.Index + 4;
            else if (colIndexWithOffset <= GridColumn067.Index)
                adjustedIndex = colIndexWithOffset - GridColumn051.Index + 4;
            else if (colIndexWithOffset <= GridColumn079.Index)
                adjustedIndex = colIndexWithOffset - GridColumn067.Index + 4;
            else if (colIndexWithOffset <= GridColumn093.Index)
                adjustedIndex = colIndexWithOffset - GridColumn079.Index + 4;
            else if (colIndexWithOffset <= GridColumn105.Index)
                adjustedIndex = colIndexWithOffset - GridColumn093.Index + 4;
            else if (colIndexWithOffset <= GridColumn119.Index)
                adjustedIndex = colIndexWithOffset - GridColumn105.Index + 4;
            else if (colIndexWithOffset <= GridColumn130.Index)
                adjustedIndex = colIndexWithOffset - GridColumn119.Index + 4;
            return adjustedIndex;
        }

        public int GetAdjustedTabIndex(int colIndexWithOffset, int tabIndex, MelraTo.DataGridViewAutoFilterTextBoxColumn[] columns)
        {
            int adjustedIndex = colIndexWithOffset;
            if (columns == null) return colIndexWithOffset;
            for (int index = 0; index < columns.Length; ++index)
            {
                MelraTo.DataGridViewAutoFilterTextBoxColumn column = columns[index];
                if (column.Index != colIndexWithOffset)
                    continue;
                adjustedIndex = index + 6;
                if (tabIndex == 6)
                {
                    if (column.Index > this.GridColumn093.Index)
                        adjustedIndex -= 1 + System.Array.IndexOf<MelraTo.DataGridViewAutoFilterTextBoxColumn>(columns, this.GridColumn093);
                }
                else if (tabIndex == 7 && column.Index > this.GridColumn119.Index)
                    adjustedIndex -= 1 + System.Array.IndexOf<MelraTo.DataGridViewAutoFilterTextBoxColumn>(columns, this.GridColumn119);
                break;
            }
            return adjustedIndex;
        }
        public int GetdjustSheetIndex(int tabIndex, int colIndex)
        {
            if (tabIndex <= 5)
                return tabIndex;
            if (tabIndex == 6)
                return colIndex <= this.GridColumn093.Index ? 6 : 7;
            if (tabIndex == 7)
                return colIndex <= this.GridColumn119.Index ? 8 : 9;
            return tabIndex == 8 ? 10 : tabIndex;
        }

        /// <summary>
        /// Disposes the components container.
        /// </summary>
        private void DisposeComponents()
        {
            this.components?.Dispose();
        }

        private void InitializeColumnCodes()
        {
            this.ColumnIndexMap[this.GridColumn001.Index] = 1627428120;
            this.ColumnIndexMap[this.GridColumn002.Index] = 1627428121;
            this.ColumnIndexMap[this.GridColumn003.Index] = 1627428122;
            this.ColumnIndexMap[this.GridColumn004.Index] = 1627428123;
            this.ColumnIndexMap[this.GridColumn005.Index] = 1627428124;
            this.ColumnIndexMap[this.GridColumn006.Index] = 1627428125;
            this.ColumnIndexMap[this.GridColumn007.Index] = 1627428126;
            this.ColumnIndexMap[this.GridColumn008.Index] = 1627428127;
            this.ColumnIndexMap[this.GridColumn009.Index] = 1627428128;
            this.ColumnIndexMap[this.GridColumn010.Index] = 1627428129;
            this.ColumnIndexMap[this.GridColumn011.Index] = 1627428130;
            this.ColumnIndexMap[this.GridColumn014.Index] = 1627428132;
            this.ColumnIndexMap[this.GridColumn015.Index] = 1627428133;
            this.ColumnIndexMap[this.GridColumn016.Index] = 1627428134;
            this.ColumnIndexMap[this.GridColumn017.Index] = 1627428135;
            this.ColumnIndexMap[this.GridColumn018.Index] = 1627428136;
            this.ColumnIndexMap[this.GridColumn019.Index] = 1627428137;
            this.ColumnIndexMap[this.GridColumn020.Index] = 1627428138;
            this.ColumnIndexMap[this.GridColumn021.Index] = 1627428139;
            this.ColumnIndexMap[this.GridColumn022.Index] = 1627428140;
            this.ColumnIndexMap[this.GridColumn023.Index] = 1627428141;
            this.ColumnIndexMap[this.GridColumn024.Index] = 1627428142;
            this.ColumnIndexMap[this.GridColumn025.Index] = 1627428143;
            this.ColumnIndexMap[this.GridColumn026.Index] = 1627428147;
            this.ColumnIndexMap[this.GridColumn027.Index] = 1627428148;
            this.ColumnIndexMap[this.GridColumn028.Index] = 1627428263;
            this.ColumnIndexMap[this.GridColumn029.Index] = 1627428264;
            this.ColumnIndexMap[this.GridColumn030.Index] = 1627428150;
            this.ColumnIndexMap[this.GridColumn031.Index] = 1627428151;
            this.ColumnIndexMap[this.GridColumn032.Index] = 1627428153;
            this.ColumnIndexMap[this.GridColumn033.Index] = 1627428152;
            this.ColumnIndexMap[this.GridColumn034.Index] = 1627428154;
            this.ColumnIndexMap[this.GridColumn035.Index] = 1627428155;
            this.ColumnIndexMap[this.GridColumn036.Index] = 1627428156;
            this.ColumnIndexMap[this.GridColumn037.Index] = 1627428157;
            this.ColumnIndexMap[this.GridColumn038.Index] = 1627428159;
            this.ColumnIndexMap[this.GridColumn039.Index] = 1627428158;
            this.ColumnIndexMap[this.GridColumn040.Index] = 1627428160;
            this.ColumnIndexMap[this.GridColumn041.Index] = 1627428161;
            this.ColumnIndexMap[this.GridColumn042.Index] = 1627428162;
            this.ColumnIndexMap[this.GridColumn043.Index] = 1627428163;
            this.ColumnIndexMap[this.GridColumn044.Index] = 1627428164;
            this.ColumnIndexMap[this.GridColumn045.Index] = 1627428165;
            this.ColumnIndexMap[this.GridColumn046.Index] = 1627428166;
            this.ColumnIndexMap[this.GridColumn047.Index] = 1627428167;
            this.ColumnIndexMap[this.GridColumn048.Index] = 1627428168;
            this.ColumnIndexMap[this.GridColumn049.Index] = 1627428170;
            this.ColumnIndexMap[this.GridColumn050.Index] = 1627428171;
            this.ColumnIndexMap[this.GridColumn051.Index] = 1627428172;
            this.ColumnIndexMap[this.GridColumn055.Index] = 1627428191;
            this.ColumnIndexMap[this.GridColumn056.Index] = 1627428183;
            this.ColumnIndexMap[this.GridColumn057.Index] = 1627428184;
            this.ColumnIndexMap[this.GridColumn058.Index] = 1627428185;
            this.ColumnIndexMap[this.GridColumn059.Index] = 1627428186;
            this.ColumnIndexMap[this.GridColumn060.Index] = 1627428187;
            this.ColumnIndexMap[this.GridColumn061.Index] = 1627428188;
            this.ColumnIndexMap[this.GridColumn062.Index] = 1627428189;
            this.ColumnIndexMap[this.GridColumn063.Index] = 1627428190;
            this.ColumnIndexMap[this.GridColumn064.Index] = 1627428192;
            this.ColumnIndexMap[this.GridColumn065.Index] = 1627428193;
            this.ColumnIndexMap[this.GridColumn066.Index] = 1627428265;
            this.ColumnIndexMap[this.GridColumn067.Index] = 1627428266;
            this.ColumnIndexMap[this.GridColumn068.Index] = 1627428194;
            this.ColumnIndexMap[this.GridColumn070.Index] = 1627428201;
            this.ColumnIndexMap[this.GridColumn071.Index] = 1627428202;
            this.ColumnIndexMap[this.GridColumn072.Index] = 1627428204;
            this.ColumnIndexMap[this.GridColumn076.Index] = 1627428203;
            this.ColumnIndexMap[this.GridColumn078.Index] = 1627428205;
            this.ColumnIndexMap[this.GridColumn079.Index] = 1627428206;
            this.ColumnIndexMap[this.GridColumn080.Index] = 1627428122;
            this.ColumnIndexMap[this.GridColumn081.Index] = 1627428268;
            this.ColumnIndexMap[this.GridColumn083.Index] = 1627428207;
            this.ColumnIndexMap[this.GridColumn084.Index] = 1627428208;
            this.ColumnIndexMap[this.GridColumn085.Index] = 1627428209;
            this.ColumnIndexMap[this.GridColumn086.Index] = 1627428210;
            this.ColumnIndexMap[this.GridColumn087.Index] = 1627428211;
            this.ColumnIndexMap[this.GridColumn088.Index] = 1627428212;
            this.ColumnIndexMap[this.GridColumn098.Index] = 1627428221;
            this.ColumnIndexMap[this.GridColumn099.Index] = 1627428222;
            this.ColumnIndexMap[this.GridColumn089.Index] = 1627428213;
            this.ColumnIndexMap[this.GridColumn090.Index] = 1627428214;
            this.ColumnIndexMap[this.GridColumn091.Index] = 1627428215;
            this.ColumnIndexMap[this.GridColumn092.Index] = 1627428216;
            this.ColumnIndexMap[this.GridColumn093.Index] = 1627428217;
            this.ColumnIndexMap[this.GridColumn094.Index] = 1627428218;
            this.ColumnIndexMap[this.GridColumn095.Index] = 1627428219;
            this.ColumnIndexMap[this.GridColumn096.Index] = 1627428220;
            this.ColumnIndexMap[this.GridColumn097.Index] = 1627428225;
            this.ColumnIndexMap[this.GridColumn098.Index] = 1627428221;
            this.ColumnIndexMap[this.GridColumn099.Index] = 1627428222;
            this.ColumnIndexMap[this.GridColumn100.Index] = 1627428223;
            this.ColumnIndexMap[this.GridColumn101.Index] = 1627428224;
            this.ColumnIndexMap[this.GridColumn102.Index] = 1627428226;
            this.ColumnIndexMap[this.GridColumn103.Index] = 1627428229;
            this.ColumnIndexMap[this.GridColumn104.Index] = 1627428227;
            this.ColumnIndexMap[this.GridColumn105.Index] = 1627428228;
            this.ColumnIndexMap[this.GridColumn116.Index] = 1627428230;
            this.ColumnIndexMap[this.GridColumn117.Index] = 1627428231;
            this.ColumnIndexMap[this.GridColumn118.Index] = 1627428232;
            this.ColumnIndexMap[this.GridColumn119.Index] = 1627428233;
            this.ColumnIndexMap[this.GridColumn121.Index] = 1627428238;
            this.ColumnIndexMap[this.GridColumn122.Index] = 1627428239;
            this.ColumnIndexMap[this.GridColumn123.Index] = 1627428234;
            this.ColumnIndexMap[this.GridColumn124.Index] = 1627428235;
            this.ColumnIndexMap[this.GridColumn125.Index] = 1627428236;
            this.ColumnIndexMap[this.GridColumn126.Index] = 1627428237;
            this.ColumnIndexMap[this.GridColumn127.Index] = 1627428240;
            this.ColumnIndexMap[this.GridColumn128.Index] = 1627428241;
            this.ColumnIndexMap[this.GridColumn129.Index] = 1627428242;
            this.ColumnIndexMap[this.GridColumn130.Index] = 1627428243;
            this.ColumnIndexMap[this.GridColumn012.Index] = 1627428244;
            this.ColumnIndexMap[this.GridColumn013.Index] = 1627428245;
            this.ColumnIndexMap[this.GridColumn052.Index] = 1627428271;
            this.ColumnIndexMap[this.GridColumn053.Index] = 1627428272;
            this.ColumnIndexMap[this.GridColumn054.Index] = 1627428273;
            this.ColumnIndexMap[this.GridColumn069.Index] = 1627428258;
            this.ColumnIndexMap[85] = 1627428254;
            this.ColumnIndexMap[this.GridColumn073.Index] = 1627428204;
            this.ColumnIndexMap[this.GridColumn074.Index] = 1627400436;
            this.ColumnIndexMap[this.GridColumn075.Index] = 1627428250;
            this.ColumnIndexMap[this.GridColumn077.Index] = 1627428251;
            this.ColumnIndexMap[this.GridColumn082.Index] = 1627428253;
            this.ColumnIndexMap[this.GridColumn106.Index] = 1627428218;
            this.ColumnIndexMap[this.GridColumn107.Index] = 1627428255;
            this.ColumnIndexMap[this.GridColumn108.Index] = 1627428256;
            this.ColumnIndexMap[this.GridColumn109.Index] = 1627428257;
            this.ColumnIndexMap[this.GridColumn110.Index] = 1627428259;
            this.ColumnIndexMap[this.GridColumn111.Index] = 1627428260;
            this.ColumnIndexMap[this.GridColumn112.Index] = 1627428219;
            this.ColumnIndexMap[this.GridColumn113.Index] = 1627428261;
            this.ColumnIndexMap[this.GridColumn114.Index] = 1627428262;
            this.ColumnIndexMap[this.GridColumn115.Index] = 1627428225;
            this.ColumnIndexMap[this.GridColumn120.Index] = 1627428270;
        }
    }
}
#pragma warning restore 1591
