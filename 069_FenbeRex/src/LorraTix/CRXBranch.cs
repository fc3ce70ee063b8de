/*
 * Draws an RX branch as a two-point curve and links it to the buses at either end. SetFromBus and
 * SetToBus record the bus nodes and register the branch on them. SetImpedance and
 * SetDataFromResults supply the points, and CalculateDataPoints refreshes the selection path and
 * the label. The branch is its own top element and always reports itself visible, while Enabled
 * also depends on its owner.
 */
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using FenbeRex;

namespace LorraTix
{
    /// <summary>
    /// Internal Use Only
    /// </summary>
    public class CRXBranch : CurveElement2, ExemptElement, IBranchElement
    {
        #region Constructor

        public CRXBranch(CGraphElementProperties Properties, ElementBase Parent) : base(Properties)
        {
            this.m_Parent = Parent;

            m_SelectPath = new GraphicsPath();
            this.LinePen = this.m_Properties.GetLinePen();

            // The line pen is set before the branch joins its parent.
            m_Parent.Add(this);
        }

        #endregion

        #region Initializers

        public void SetDataFromResults(ArrayList DataPoints)
        {
            // The list must hold only PointF values, because ToArray with a type throws
            // InvalidCastException for any other element.
            this.DataPoints = (PointF[])DataPoints.ToArray(typeof(System.Drawing.PointF));
        }

        #endregion
        #region Member Variables

        protected CRXBusNode m_FromBus;
        protected CRXBusNode m_ToBus;
        protected ElementBase m_Parent;

        #endregion

        #region Properties
        
        public override bool IsElementVisible
        {
            get
            {
                return true;
            }
        }

        #region Drawable

        #region Public methods

        public override void OnPaint(Size ptOffset, Graphics g)
        {
            if (this.Enabled)
            {
                // The line is drawn only for an enabled branch with a non-empty path, and it is
                // drawn before the base paints.
                if (0 < m_Path.PointCount)
                {
                    g.DrawPath(m_LinePen, m_Path);
                }

                base.OnPaint(ptOffset, g);
            }
        }

        #endregion Drawable

        internal override void ApplyPropertyChanges()
        {
            this.LinePen = this.m_Properties.GetLinePen();
            base.ApplyPropertyChanges();
        }        
        #endregion

        #endregion Properties

        #region Overidden Members

        public override bool Enabled
        {
            get
            {
                if (Available && m_Enabled)
                {
                    // Because && binds tighter than ||, with no owner element the branch's own
                    // flag decides. Otherwise the owner and Top must also be enabled, and Top is
                    // this branch itself.
                    if (null == m_OwnerElement || m_OwnerElement.m_Enabled && this.Top.m_Enabled)
                    {
                        return true;
                    }
                }

                return false;
            }
        }

		internal override bool IsRxElementOnly()
		{
			return true;
		}

		#region CSelectable Members
		public override IGraphElement SelectTop()
		{
			return this;
		}
		internal override IGraphElement SelectTop4Paint()
		{
			return this;
		}

		public override CGraphElement Top
		{
			get
			{
				return this;
			}
		}
		#endregion

		internal override void CalculateDataPoints(Size ptOffset, bool bUpdateChainLimits)
        {
            base.CalculateDataPoints(ptOffset, bUpdateChainLimits);

            // The selection path is rebuilt after the base calculation, and the label strings are
            // then refreshed when allowed.
            UpdateSelectPath();

            if (this.AllowLabelUpdate())
            {
                this.DisableAutoShiftStrings();
                m_Label.UpdateStrings();
            }
        }

        #endregion


        #region Public Interface

        #region Initializers

        public void SetImpedance(System.Drawing.PointF Origin, System.Drawing.PointF Total)
        {
            this.DataPoints = new PointF[] { Origin, Total };
        }

        public void SetFromBus(CGraphElement FromBus)
        {
            CBus bus = FromBus as CBus;

            // Only a CBus is used; any other element leaves the branch unchanged. The bus node at
            // the branch's start records it as its ToBranch, and SetToBus mirrors this with
            // FromBranch.
            if (bus != null)
            {
                this.m_FromBus = bus.BusNode;
                bus.BusNode.ToBranch = this;
            }
        }

        public void SetToBus(CGraphElement ToBus)
        {
            CBus bus = ToBus as CBus;

            if (bus != null)
            {
                this.m_ToBus = bus.BusNode;
                bus.BusNode.FromBranch = this;
            }
        }

        #endregion Initializers

        #endregion Public Interface
    }
}
