/*
 * Defines a graph node owned by a bus that is drawn only while linked to both a from-branch and a
 * to-branch, plus a forced label for it. The node adds itself to its parent bus when constructed.
 * Before each base property application its line pen is refreshed from the properties, and
 * painting draws its path only when the path has points.
 */
using System.Collections;
using System.Drawing;
using System.Data.SqlServerCe;
using System.Windows.Forms;
using BrivoLor;
using FenbeRex;

namespace LorraTix
{
	public class CRXBusNode : CurveElement2, ExemptElement
	{
		public static string s_DeviceName = "RX Bus";
		public static string s_DeviceDisplayName = ResourceText.GetText("OtiGr_Bus");

		// Fields
		private CRXBranch m_FromBranch;
		private CRXBranch m_ToBranch;

		private CBus m_ParentBus;

		// Methods
		public CRXBusNode(CGraphElementProperties Properties, CBus Parent) : base(Properties)
		{
			this.m_ParentBus = Parent;
			Parent.Add(this);
		}

		public void SetDataFromResults(ArrayList DataPoints)
		{
		}

		// Properties
		public CRXBranch FromBranch
		{
			get
			{
				return this.m_FromBranch;
			}
			set
			{
				this.m_FromBranch = value;
			}
		}

		public CRXBranch ToBranch
		{
			get
			{
				return this.m_ToBranch;
			}
			set
			{
				this.m_ToBranch = value;
			}
		}
        /// <summary>
        /// The pen is set before the base call, so the base application already sees the current
        /// pen.
        /// </summary>
        internal override void ApplyPropertyChanges()
        {
            LinePen = m_Properties.GetLinePen();
            base.ApplyPropertyChanges();
        }
		public override bool Enabled
		{
			get
			{
				// Requires its own flag, an enabled owner and top element when an owner exists,
				// and both branch links; a null branch on either side keeps OnPaint from drawing.
				return ((this.m_Enabled && ((this.m_OwnerElement == null) || (this.m_OwnerElement.m_Enabled && this.Top.m_Enabled))) && ((this.m_FromBranch != null) && (this.m_ToBranch != null)));
			}
		}
        internal override bool IsRxElementOnly()
        {
            return true;
        }
		public override void OnPaint(Size ptOffset, Graphics g)
		{
			if (this.Enabled)
			{
				if (0 < this.m_Path.PointCount)
				{
					g.DrawPath(this.m_LinePen, this.m_Path);
				}
				base.OnPaint(ptOffset, g);
			}
		}
	}
    public class CRXBusNodeLabel : ForcedTextLabel
    {
        public CRXBusNodeLabel(CLabelProperties Properties, CRXBusNode Parent)
            : base(Properties)
        {
            Owner = Parent;
            // Strings are filled at construction only in standard calculation mode; in any other
            // mode they stay as the base left them.
            if (IsStandardCalculationMode())
            {
                UpdateStrings();
            }
        }
        internal static string[] GetDefaultFormatStrings()
        {
            return new string[] { string.Empty };
        }
    }
}
