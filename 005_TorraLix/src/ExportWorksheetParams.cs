/*
 * Keeps a worksheet name, XML tag and data address in slots 0, 1 and 2 of one string array, which
 * the properties and SetProperty share.
 */
using System.Linq;

namespace TorraLix {
	public struct ExportWorksheetParams {
		string[] m_ParamVals;
		public ExportWorksheetParams(string Name, string Tag, string Address) {
			m_ParamVals = new string[3];
			m_ParamVals[0] = Name;
			m_ParamVals[1] = Tag;
			m_ParamVals[2] = Address;

		}
		public string WorksheetName {
			get { return m_ParamVals[0]; }
			set { SetProperty(0, value); }
		}
		public string XmlTag {
			get { return m_ParamVals[1]; }
			set { SetProperty(1, value); }
		}
		public string DataAddress {
			get { return m_ParamVals[2]; }
			set { SetProperty(2, value); }
		}
		/// <summary>
		/// A default struct has no array, so the first set fills all three slots with empty strings
		/// before writing one.
		/// </summary>
		public void SetProperty(int paramCount, object val) {
			if (m_ParamVals == null) { m_ParamVals = new string[] { "", "", "" }; }
			m_ParamVals[paramCount] = val.ToString();
		}
		public bool AllMembersSpecified() {
			if (m_ParamVals == null) { m_ParamVals = new string[] { "", "", "" }; }
			// A default struct that was never set gives false here.
			return m_ParamVals.All(element => element.Length > 0);
		}
	}
}
