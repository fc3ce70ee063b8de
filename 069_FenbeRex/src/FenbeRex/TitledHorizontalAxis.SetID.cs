namespace FenbeRex
{
    public partial class TitledHorizontalAxis
    {
        /// <summary>The element ID shown before the dash of the title ("ID - table").</summary>
        public void SetID(string value)
        {
            SetFormat(value);
            Invalidate();
        }

        /// <summary>The report table name shown after the dash of the title.</summary>
        public void SetTableName(string value)
        {
            SetAxisLabel(value);
            Invalidate();
        }
    }
}
