namespace SmartXLS
{
    public partial class WorkBook
    {
        /// <summary>The last used row of the current sheet (0 when empty).</summary>
        public int LastRow
        {
            get { return book.GetSheetAt(sheet).LastRowNum; }
        }
    }
}
