/*
 * Plain data holders with public fields and no behavior. AFRACategoryRow is the input to
 * AFRACategoryCtrl.LoadData; the other classes only group values.
 */
namespace MelraTo
{
	public class AFRAResultColumnSelection
	{
		public int idex;
		public string name;
		
		public AFRAResultColumnSelection()
		{
		}
	}
	
	public class AFRAReportRow
	{
		public bool referred;
		public bool selected;
		public string reportName;
		public string reportExt;
		
		public AFRAReportRow()
		{
		}
	}
	
	public class AFRASelectionRow
	{
		public bool referred;
		public bool selected;
		public string selectionName;
		
		public AFRASelectionRow()
		{
		}
	}
	
	public class AFRACategoryRow
	{
		/// <summary>
		/// The @ prefix lets the keyword checked be used as a field name.
		/// </summary>
		public bool @checked;
		public string categoryName;
		public string energyLevel;
		public uint catColor;
		
		public AFRACategoryRow()
		{
		}
	}
}
