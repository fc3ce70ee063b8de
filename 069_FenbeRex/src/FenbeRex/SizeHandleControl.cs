/*
 * Base for small square drag handles tied to a graph element. UpdateLocation builds a drawn square
 * and a larger hit square around a center point. HitTest and OnPaint use them only while the
 * control is visible and the owner is enabled and visible. StartMove runs the optional start
 * delegate before handing the move to the owner.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using LorraTix;

namespace FenbeRex
{
	public abstract class SizeHandleControl : UserControl
	{
		private System.ComponentModel.Container components = null;
		protected IGraphElement Owner;
		protected RefreshRequestHandler StartDelegate;

		public static readonly int DefaultOffset = 30;
		public static readonly int HandleSize = 4;
		protected static readonly Size HandleCenterOffset = new System.Drawing.Size(HandleSize / 2, HandleSize / 2);
		protected static Brush FillBrush = new SolidBrush(Color.Black);
		protected GraphicsPath HandlePath = new GraphicsPath();
		protected GraphicsPath HitPath = new GraphicsPath();

		public SizeHandleControl()
			: this(null, null)
		{
		}
		public SizeHandleControl(IGraphElement Owner, RefreshRequestHandler StartDelegate)
		{
			InitializeComponent();
			this.Owner = Owner;
			this.StartDelegate = StartDelegate;
		}
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		private void InitializeComponent()
		{
			this.Name = "CSizeHandle";
			this.Size = new System.Drawing.Size(10, 10);
		}
		public bool IsActive()
		{
			return (null != Owner) && (Owner.Enabled && Owner.IsElementVisible);
		}
		public IGraphElement GetOwner()
		{
			return Owner;
		}
		public void UpdateLocation(Point value)
		{
			// For value (100, 50) the control sits at (98, 48), the drawn square is 4×4 from
			// there, and the hit square grows by 2 on each side to (96, 46, 8, 8). Point.Empty
			// leaves both paths empty, so the handle neither hits nor draws.
			HandlePath.Reset();
			HitPath.Reset();
			if (value != Point.Empty) {
				// Default positioning
				this.Location = value - HandleCenterOffset;

				// Default HitTest region
				Rectangle Region = new Rectangle(this.Location.X, this.Location.Y, HandleSize, HandleSize);
				HandlePath.AddRectangle(Region);
				Region.Inflate(2, 2);
				HitPath.AddRectangle(Region);
			}
		}
		public Point GetLocation()
		{
			return this.Location;
		}
		public GraphicsPath GetHitPath()
		{
			return HitPath;
		}

		public IGraphElement StartMove(PointF screen)
		{
			if (null != StartDelegate)
				StartDelegate();	// Prepare for movement

			// Owner must be set here; the parameterless constructor leaves it null.
			Owner.StartMove(screen);
			Owner.OnMoving(screen);

			return Owner;
		}
		public IGraphElement StartMoveAt(Point screen)
		{
			if (null != StartDelegate)
				StartDelegate();	// Prepare for movement

			Owner.StartMove(screen);
			Owner.OnMoving(screen);

			return Owner;
		}
		public virtual bool HitTest(Point pt)
		{
			if (this.Visible) {
				if ((null != HitPath) && IsActive() && HitPath.IsVisible(pt))
					return true;
			}
			return false;
		}
		public virtual void OnPaint(Size ptOffset, Graphics g)
		{
			if (this.Visible && (null != g)) {
				if ((this.GetLocation() != Point.Empty) && IsActive())
					g.FillPath(FillBrush, HandlePath);
			}
		}
	}
}
