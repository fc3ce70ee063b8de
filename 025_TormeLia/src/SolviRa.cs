/*
 * Builds a nested XML text row for a star view and collects warning messages about the values it
 * is given. Three top-level attributes (ID, SelectList, PdeAction) sit in an array indexed by
 * StarViewPNum, beside the graph, legend, axis, devices-table and user-curve parts. Callers set
 * attributes, add device rows and user curves, then call SetGraphProps, which renders the legend,
 * axis and device fragments into the graph object's PDERow. The PDERow getter then wraps the
 * attributes, that stored graph row and every user curve's row in the STARVIEW element, so
 * SetGraphProps must run first for current graph data to appear.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Text;
using TELTERIX;

namespace TormeLia
{
	#region The Class that contains top level attributes of a Star View
	public class SolviRa
	{
		/// <summary>
		/// Placed between consecutive messages in MsgList, never before the first one.
		/// </summary>
		private const string mk_Sep = @"&#x0A;";
		private const string mk_SelectListSep = "|";
		private string m_MyXmlTag;
		private RalreVik[] m_Props;
		private NortaNo m_GU;
		private CGraphProperties m_MyGraphProps;
		private Legend m_MyLegend;
		private XAxis m_MyXAxis;
		private YAxis m_MyYAxis;
		private StringBuilder m_MsgList;
		private string m_MyDevicesTable;
		private ArrayList m_UserCurves;
		/// <summary>
		/// Format strings take the stored (truncated) value as {0} and the rejected original as
		/// {1}.
		/// </summary>
		private string[] StarViewMsgs = new string[] {
			"ID may not be more than 26 characters. Value is set to the first 26 characters, i.e. {0} instead of {1}",
		};
		#region constructors

		public SolviRa()
		{
			Init();
		}
		#endregion
		#region  functions and events

		private void Init()
		{
			m_GU = new NortaNo();
			m_MsgList = new StringBuilder();
			m_MyXmlTag = "STARVIEW";
			m_MyGraphProps = new CGraphProperties(null);
			m_MyLegend = new Legend(null);
			m_MyXAxis = new XAxis(null);
			m_MyYAxis = new YAxis(null);
			m_MyDevicesTable = string.Empty;
			m_UserCurves = new ArrayList();
			// The loop fills exactly three slots, while PDERow walks StarViewPNum.NumOfProps of
			// them, so that count must not exceed three; each tag is the enum name without "_Num",
			// e.g. ID_Num gives "ID".
			m_Props = new RalreVik[3];
			string PropXmlTag;
			for(int i=0;i<3;i++)
			{
				m_Props[i] = new RalreVik();
				PropXmlTag = ((StarViewPNum) i).ToString().Replace("_Num","");
				m_Props[i].XmlTag = PropXmlTag;
				// Starting from an empty string lets the SelectList setter test Length and append
				// without a null check.
				m_Props[i].Val = string.Empty;// We will not know Value at this time.
			} 
		}


		public string MyXmlTag
		{
			get { return m_MyXmlTag; }
		}

		public string MsgList
		{
			get {return m_MsgList.ToString();}
			// Setting adds a message instead of replacing the list.
			set {this.AddToMsgList(value);}
		}

		private void AddToMsgList(string msg)
		{
			string sSep = m_MsgList.Length > 0 ? SolviRa.mk_Sep : "";
			m_MsgList.AppendFormat("{0}{1}",sSep,msg);
		}

		public string ID
		{
			get  {return m_Props[(int) StarViewPNum.ID_Num].Val;}
			set
			{
				// A null value throws here; a 30-character ID is stored as its first 26 characters
				// and both strings are logged in MsgList.
				if (value.Length <= 26)
				{
					m_Props[(int) StarViewPNum.ID_Num].Val = value;
				}
				else
				{
					string tmpID = value.Substring(0,26);
					m_Props[(int) StarViewPNum.ID_Num].Val = tmpID;
					this.AddToMsgList(string.Format(StarViewMsgs[0],
						m_Props[(int) StarViewPNum.ID_Num].Val,value));
				}
			}	

		}

		public string SelectListSep
		{
			get  {return SolviRa.mk_SelectListSep;}
		}

		public string SelectList
		{
			get  {return m_Props[(int) StarViewPNum.SelectList_Num].Val;}
			set  
			{
				// The setter appends rather than replaces: setting "A" then "B" yields "A|B", and
				// this property offers no way to clear it.
				string sSep = m_Props[(int) StarViewPNum.SelectList_Num].Val.Length > 0 ? SolviRa.mk_SelectListSep : "";
				m_Props[(int) StarViewPNum.SelectList_Num].Val = string.Format("{0}{1}{2}",m_Props[(int) StarViewPNum.SelectList_Num].Val,sSep,value);
			}	
		}

		public string PdeAction
		{
			get  {return m_Props[(int) StarViewPNum.PdeAction_Num].Val;}
			set  {m_Props[(int) StarViewPNum.PdeAction_Num].Val = value;}	
		}

		public CGraphProperties GraphProps
		{
			get {return m_MyGraphProps;}
			set {m_MyGraphProps = value;}
		}

		public Legend MyLegend
		{
			get {return m_MyLegend;}
			set {m_MyLegend = value;}
		}

		public XAxis MyXAxis
		{
			get {return m_MyXAxis;}
			set {m_MyXAxis = value;}
		}

		public YAxis MyYAxis
		{
			get {return m_MyYAxis;}
			set {m_MyYAxis = value;}
		}

		public string MyDevicesTable
		{
			get {return m_MyDevicesTable;}
			// Like SelectList, each assignment appends to the table text, which is how
			// AddDevicesTableRow adds one Device element per call.
			set {m_MyDevicesTable = string.Format("{0}{1}", m_MyDevicesTable, value);}
		}

		/// <summary>
		/// Builds one Device element whose attributes come from the utility formatter and appends
		/// it to the devices table; ShowOverload is written, as an extra property, only when
		/// DevType is DTYPE_SWITCH.
		/// </summary>
		public void AddDevicesTableRow(string DeviceID, string ShiftFactor, bool ShowLabel, bool ShowArrow, bool ShowSetting, 
			bool ShowOverload, E_Num DevType)
		{
			StringBuilder sbDevRow = new StringBuilder("<Device ");
			sbDevRow.Append(m_GU.FormatPropVal("ID", DeviceID));
			sbDevRow.Append(" ");
			sbDevRow.Append(m_GU.FormatPropVal("ShiftFactor", ShiftFactor));
			sbDevRow.Append(" ");
			sbDevRow.Append(m_GU.FormatPropVal("ShowLabel", ShowLabel.ToString()));
			sbDevRow.Append(" ");
			sbDevRow.Append(m_GU.FormatPropVal("ShowArrow", ShowArrow.ToString()));
			sbDevRow.Append(" ");
			sbDevRow.Append(m_GU.FormatPropVal("ShowSetting", ShowSetting.ToString()));
			sbDevRow.Append("> ");
			// This is for Display of Extra Data.
			if (DevType == E_Num.DTYPE_SWITCH)
			{
				sbDevRow.Append("<ExtraPropNames><PropName>ShowOverload</PropName></ExtraPropNames>");
				sbDevRow.AppendFormat("<ExtraPropValues><StringValue>{0}</StringValue></ExtraPropValues>",ShowOverload.ToString());
			}
			sbDevRow.Append("</Device>");
			this.MyDevicesTable = sbDevRow.ToString();
		}

		public void AddDevicesTableRow(string DeviceID, string ShiftFactor, bool ShowLabel, bool ShowArrow, bool ShowSetting)
		{
			// Passing DTYPE_BAD means no extra overload property is written for these rows.
			AddDevicesTableRow(DeviceID, ShiftFactor, ShowLabel, ShowArrow, ShowSetting, false, E_Num.DTYPE_BAD);
		}

		/// <summary>
		/// Only graph property index 0 becomes an attribute of the graph element; legend, axes and
		/// devices follow as child content.
		/// </summary>
		public void SetGraphProps()
		{
			StringBuilder sbPDERow = new StringBuilder(string.Empty);
			sbPDERow.AppendFormat("<{0} ",this.m_MyGraphProps.MyTag);
			string propXmlTag = string.Empty;
			string propXmlVal = string.Empty;
			GetPropTagAndVal(0, PropSetType.Graph, out propXmlTag, out propXmlVal);
			sbPDERow.AppendFormat(m_GU.FormatPropVal(propXmlTag,propXmlVal));
			sbPDERow.Append(" >");
			// Add legend props
			sbPDERow.Append(this.GetSubPDERow(PropSetType.Legend));
			// Add X-Axis Props
			sbPDERow.Append(this.GetSubPDERow(PropSetType.XAxis));
			// Add Y-Axis Props
			sbPDERow.Append(this.GetSubPDERow(PropSetType.YAxis));
			// The DevicesTable element is left out entirely while no rows have been added or the
			// text is blank.
			if (m_MyDevicesTable.Trim().Length > 0)
			{
				sbPDERow.Append("<DevicesTable> ");
				sbPDERow.Append(this.MyDevicesTable); // there may be overloaded (|) switch information
				sbPDERow.Append("</DevicesTable>");
			}
			sbPDERow.AppendFormat("</{0}>",this.m_MyGraphProps.MyTag);
			m_MyGraphProps.PDERow = sbPDERow.ToString();
		}

		/// <summary>
		/// Returns a self-closing element for the chosen part, or an empty string when every
		/// property formats to blank, and also stores that result on the part's PDERow; an unlisted
		/// PropSetType yields an empty string.
		/// </summary>
		private string GetSubPDERow(PropSetType pst)
		{
			StringBuilder sbPDERow;
			string prop;
			string myTag;
			string propXmlTag;
			string propXmlVal;
			int PropCount;
			if (pst == PropSetType.Legend)
			{
				myTag = m_MyLegend.MyTag;
				PropCount = (int) LegendPNum.NumOfProps;
			}
			else if (pst == PropSetType.XAxis)
			{
				myTag = m_MyXAxis.MyTag;
				PropCount = (int) XAxisPNum.NumOfProps;
			}
			else if (pst == PropSetType.YAxis)
			{
				myTag = m_MyYAxis.MyTag;
				PropCount = (int) YAxisPNum.NumOfProps;
			}
			else
			{
				myTag = string.Empty;
				PropCount = 0;
			}
			sbPDERow = new StringBuilder(string.Empty);
			for (int i = 0; i < PropCount; i++)
			{
				GetPropTagAndVal(i,pst, out propXmlTag, out propXmlVal);
				prop = m_GU.FormatPropVal(propXmlTag,propXmlVal);
				// The trimmed value gets a leading space only when non-empty, so blank properties
				// drop out without leaving double spaces.
				sbPDERow.AppendFormat("{0}{1}", prop.Trim().Length == 0 ? "" : " ",prop.Trim());
			}
			if (sbPDERow.ToString().Trim().Length > 0)
			{
				prop = string.Format("<{0} {1}/>",myTag,sbPDERow.ToString());
			}
			else
			{
				prop = string.Empty;
			}
			if (pst == PropSetType.Legend)
			{
				m_MyLegend.PDERow = prop;
			}
			else if (pst == PropSetType.XAxis)
			{
				m_MyXAxis.PDERow = prop;
			}
			else if (pst == PropSetType.YAxis)
			{
				m_MyYAxis.PDERow = prop;
			}
			return prop;
		}

		/// <summary>
		/// The tag is the enum member name for the index with "_Num" removed, and the value is read
		/// from the same index of that part's Props.
		/// </summary>
		private void GetPropTagAndVal(int PropIndex, PropSetType pst, out string tag, out string val)
		{
			if (pst == PropSetType.Legend)
			{
				tag = ((LegendPNum) PropIndex).ToString();
				val = m_MyLegend.Props[PropIndex];
			}
			else if (pst == PropSetType.XAxis)
			{
				tag = ((XAxisPNum) PropIndex).ToString();
				val = m_MyXAxis.Props[PropIndex];
			}
			else if (pst == PropSetType.YAxis)
			{
				tag = ((YAxisPNum) PropIndex).ToString();
				val = m_MyYAxis.Props[PropIndex];
			}
			else if (pst == PropSetType.Graph)
			{
				tag = ((CGraphPropertiesPNum) PropIndex).ToString();
				val = m_MyGraphProps.Props[PropIndex];
			}
			else
			{
				tag = string.Empty;
				val = string.Empty;
			}
			tag = tag.Replace("_Num","");
		}


		public string PDERow
		{
			get 
			{
				string prop;
				string myPDERow;
				StringBuilder sbPDERow;
				UserCurve usrCurv;
				int PropCount;
				myPDERow = string.Empty;
				try 
				{
					// Attributes are appended with the same skip-if-blank rule as GetSubPDERow.
					sbPDERow = new StringBuilder(@"<");
					sbPDERow.Append(m_MyXmlTag);
					PropCount = (int) StarViewPNum.NumOfProps;
					for (int i = 0; i < PropCount; i++)
					{
						prop = m_GU.FormatPropVal(m_Props[i].XmlTag, m_Props[i].Val);
						sbPDERow.AppendFormat("{0}{1}", prop.Trim().Length == 0 ? "" : " ",prop.Trim());
					}
					sbPDERow.Append("> ");
					// add graph properties
					sbPDERow.Append(m_MyGraphProps.PDERow);
					// Only shrinks capacity; the curves and their order are unchanged.
					m_UserCurves.TrimToSize();
					foreach(object obj in m_UserCurves)
					{
						// A non-UserCurve entry makes this cast throw; that exception is caught
						// below, shown in a message box, and the getter returns an empty string.
						usrCurv = (UserCurve) obj;
						sbPDERow.Append(usrCurv.PDERow);
					}
					sbPDERow.AppendFormat("</{0}>",m_MyXmlTag);
					myPDERow = sbPDERow.ToString();
				}
				catch (SystemException sysEx)
				{
					MessageBox.Show(sysEx.Message,this.GetType().FullName,
						MessageBoxButtons.OK, MessageBoxIcon.Error);
					myPDERow = "";
				}
				return myPDERow;
			}
		}

		/// <summary>
		/// Any object is accepted here, but PDERow later requires it to be a UserCurve.
		/// </summary>
		public void AddUserCurve(object UserCurveInTCC)
		{
			m_UserCurves.Add(UserCurveInTCC);
		}
		#endregion
	}
	#endregion

}
