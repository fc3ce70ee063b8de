/*
 * Sets up an R-X impedance graph: a helper for element label defaults, then a graph control that
 * lays out four outer axes, two center axes and a grid, and keeps one static set of default graph
 * properties. The constructor makes each outer axis a slave of the center axis that runs in its
 * direction. After the base layout pass, UpdateAxisLayout moves each center axis onto the zero of
 * the other axis. DefaultProperties is shared by all instances and built lazily from
 * ValueFormatter's loaded properties; ApplyDefaults, ResetDefaultProperties and
 * SaveDefaultProperties all act on it. ComputeAutoScale sets both axes to the union of the element
 * ranges.
 */
using System;

using System.Collections;

using System.Drawing;

using System.Xml.Serialization;
using System.IO;

using LorraTix;

namespace FenbeRex
{
    /// <summary>
    /// Label defaults for graph elements; the static helpers return a new array of label formats on
    /// each call.
    /// </summary>
    internal class ElementLabelProperties : ForcedTextLabel
    {
        /// <summary>
        /// Holds the Parent passed to the constructor.
        /// </summary>
        private ElementLabelProperties m_Parent = null;
        public ElementLabelProperties(CLabelProperties Properties, ElementLabelProperties Parent) : base(Properties)
        {
            m_Parent = Parent;
        }
        // default values of element label:
        internal readonly static string DescriptionFormat = @"@{Description}";
        /// <summary>
        /// Looked up once when the class is first used, unlike AutoLocation, which looks up its
        /// text on every call.
        /// </summary>
        private static string m_LengthLabel = FenbeRex.ResourceText.GetText("LordelinGr_Length_Length");
        /// <summary>
        /// Returns a new two-entry array, the description format first and the length label second,
        /// so a caller can change it without affecting other callers.
        /// </summary>
        static internal string[] LayoutMode()
        { return new string[] { DescriptionFormat, m_LengthLabel }; }
        static internal string[] AutoLocation()
        {
            return new string[] { FenbeRex.ResourceText.GetText("LordelinGr_ID") };

        }

    }
}
namespace FenbeRex
{
    public partial class RxcGraph : ValueFormatter
    {
        /// <summary>
        /// The center axes are kept as fields because UpdateAxisLayout and OnPaint reach them after
        /// construction; the outer axes are held only through the base view lists.
        /// </summary>
        private HorizontalLinkedAxis m_RXC_MidXAxis;
        private VerticalLinkedAxis m_RXC_MidYAxis;
        /// <summary>
        /// Shared by all instances; stays null until EnsureDefaultProperties, ApplyDefaults or
        /// ResetDefaultProperties builds it.
        /// </summary>
        static internal LorraTix.CGraphProperties DefaultProperties;
        System.ComponentModel.Container components;

        #region Constructors/Destructors

        public RxcGraph(

          IOneLineHost OwnerCallbacks,

          IAppHost StaticCallbacks

        )

            : base(OwnerCallbacks, StaticCallbacks)
        {
            // This call is required by the Windows.Forms Designer.

            InitializeComponent();

            this.m_RXC_MidXAxis = new HorizontalLinkedAxis();
            this.m_RXC_MidYAxis = new VerticalLinkedAxis();
            VerticalLeftAxis leftYAxis = new VerticalLeftAxis();
            VerticalRightAxis rightYAxis = new VerticalRightAxis();
            HorizontalNearLabelAxis topXAxis = new HorizontalNearLabelAxis();
            HorizontalFarLabelAxis bottomXAxis = new HorizontalFarLabelAxis();
            CGrid grid = new CGrid();

            // Layout is suspended on every child and on the graph, so the size and location
            // settings below don't each start a layout pass; all of them are resumed after the
            // views are added.
            m_RXC_MidXAxis.SuspendLayout();
            m_RXC_MidYAxis.SuspendLayout();
            leftYAxis.SuspendLayout();
            rightYAxis.SuspendLayout();
            topXAxis.SuspendLayout();
            bottomXAxis.SuspendLayout();
            grid.SuspendLayout();
            SuspendLayout();

            m_RXC_MidXAxis.Location = new System.Drawing.Point(40, 220);

            // 
            // m_RXC_MidYAxis
            // 

            m_RXC_MidYAxis.Name = "m_RXC_MidYAxis";
            m_RXC_MidYAxis.Size = new System.Drawing.Size(40, 360);
            m_RXC_MidYAxis.TabIndex = 5;
            // Index 1 of the extra axis list is the Y clone, because InitializeDefaultProperties
            // adds the X clone first and the Y clone second; the center axes draw no labels of
            // their own.
            m_RXC_MidYAxis.SetProperties(GraphDefaultSettings.ExtraAxisProps(1));
            ((Axis)m_RXC_MidYAxis).SetShowLabels(false);
            // 
            // m_RXC_MidXAxis
            // 
            m_RXC_MidXAxis.Location = new System.Drawing.Point(220, 40);
            m_RXC_MidXAxis.Name = "m_RXC_MidXAxis";
            m_RXC_MidXAxis.Size = new System.Drawing.Size(360, 40);
            m_RXC_MidXAxis.TabIndex = 6;
            // Index 0 of the extra axis list is the X clone.
            m_RXC_MidXAxis.SetProperties(GraphDefaultSettings.ExtraAxisProps(0));
            ((Axis)m_RXC_MidXAxis).SetShowLabels(false);

            // 
            // left y axis
            // 

            leftYAxis.SetProperties(GraphDefaultSettings.m_YAxisProps);
            leftYAxis.Location = new System.Drawing.Point(0, 40);
            leftYAxis.Size = new System.Drawing.Size(40, 360);
            leftYAxis.TabIndex = 0;

            // The left and right axes become slaves of the center Y axis, and the top and bottom
            // axes slaves of the center X axis, so each outer axis is tied to the center axis of
            // its direction.
            this.m_RXC_MidYAxis.AddSlave(leftYAxis);
            // 
            // right y axis
            // 
            rightYAxis.SetProperties(GraphDefaultSettings.m_YAxisProps);
            rightYAxis.Location = new System.Drawing.Point(400, 40);
            rightYAxis.Size = new System.Drawing.Size(40, 360);
            rightYAxis.TabIndex = 1;

            this.m_RXC_MidYAxis.AddSlave(rightYAxis);
            // 
            // bottom x axis
            // 

            bottomXAxis.SetProperties(GraphDefaultSettings.m_XAxisProps);
            bottomXAxis.Location = new System.Drawing.Point(40, 400);
            bottomXAxis.Size = new System.Drawing.Size(360, 40);
            bottomXAxis.TabIndex = 2;

            this.m_RXC_MidXAxis.AddSlave(bottomXAxis);
            // 
            // top x axis
            // 

            topXAxis.SetProperties(GraphDefaultSettings.m_XAxisProps);
            topXAxis.Location = new System.Drawing.Point(40, 0);
            topXAxis.Size = new System.Drawing.Size(360, 40);
            topXAxis.TabIndex = 3;

            this.m_RXC_MidXAxis.AddSlave(topXAxis);
            // 
            // m_RXC_Grid
            // 
            grid.GridProperties = GraphDefaultSettings.m_GridProps;
            grid.Location = new System.Drawing.Point(40, 40);
            grid.Name = "m_RXC_Grid";
            grid.GridSize = new System.Drawing.Size(360, 360);
            grid.TabIndex = 4;

            // 

            this.AddXAxisView(m_RXC_MidXAxis);
            this.AddYAxisView(m_RXC_MidYAxis);
            this.AddYAxisView(leftYAxis);
            this.AddXAxisView(bottomXAxis);
            this.AddGrid(grid);
            this.AddYAxisView(rightYAxis);
            this.AddXAxisView(topXAxis);

            m_RXC_MidXAxis.ResumeLayout(false);
            m_RXC_MidYAxis.ResumeLayout(false);
            leftYAxis.ResumeLayout(false);
            rightYAxis.ResumeLayout(false);
            topXAxis.ResumeLayout(false);
            bottomXAxis.ResumeLayout(false);
            grid.ResumeLayout(false);
            ResumeLayout(false);

            // Transparent background; the grid stays hidden until SetShowGrid turns it on.
            BackColor = Color.Transparent;

            this.SetShowGrid(false);
        }

        /// <summary>
        /// Disposes the designer container only when called through Dispose rather than from a
        /// finalizer; the base cleanup runs in both cases.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.Name = "CRXCGraph";
            this.Size = new System.Drawing.Size(400, 400);
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// Builds the shared defaults on first use, pushes them into GraphDefaultSettings, then
        /// resets the element defaults.
        /// </summary>
        public override void ApplyDefaults()
        {

            if (null == DefaultProperties)
            {
                EnsureDefaultProperties();
            }
            GraphDefaultSettings.Apply(DefaultProperties);

            GraphDefaultSettings.m_GraphElementProps.ApplyDefaults();
        }

        public static void InitializeDefaultProperties()
        {
            // Starts from a new object filled with a copy of ValueFormatter's loaded graph
            // properties, reading the file first if none are loaded, then overrides the R-X
            // values.
            DefaultProperties = LorraTix.CGraphProperties.Create();

            if (ValueFormatter.m_GraphProperties == null)
                ValueFormatter.ReadFile();

            DefaultProperties.CopyAllFrom(ValueFormatter.m_GraphProperties);

            // and then change:

            DefaultProperties.m_GridProps.m_Visible = false;
            DefaultProperties.m_GridProps.m_KeepSquare = true;
            DefaultProperties.m_GridProps.m_BackColor = new CTransparentColor(Color.FromArgb(0, Color.Ivory));

            DefaultProperties.m_XAxisProps.m_AxisLabel = "R";
            DefaultProperties.m_XAxisProps.m_LogScale = false;
            DefaultProperties.m_XAxisProps.m_AxisMinValue = -200;
            DefaultProperties.m_XAxisProps.m_AxisMaxValue = 200;
            DefaultProperties.m_XAxisProps.m_nDigits = 3;

            DefaultProperties.m_YAxisProps.m_AxisLabel = "X";
            DefaultProperties.m_YAxisProps.m_LogScale = false;
            DefaultProperties.m_YAxisProps.m_AxisMinValue = -200;
            DefaultProperties.m_YAxisProps.m_AxisMaxValue = 200;
            DefaultProperties.m_YAxisProps.m_nDigits = 3;

            // extra axes for the center axes in the middle
            LorraTix.CAxisProperties AxisProps = DefaultProperties.m_XAxisProps.Clone() as LorraTix.CAxisProperties;
            DefaultProperties.m_ExtraAxisProps.Add(AxisProps);
            AxisProps = DefaultProperties.m_YAxisProps.Clone() as LorraTix.CAxisProperties;
            DefaultProperties.m_ExtraAxisProps.Add(AxisProps);

            DefaultProperties.m_XAxisProps.m_Visible = false;
            DefaultProperties.m_YAxisProps.m_Visible = false;
        }

        /// <summary>
        /// Builds the defaults only while DefaultProperties is null, so repeated calls keep the
        /// first instance.
        /// </summary>
        public static void EnsureDefaultProperties()
        {
            if (null == DefaultProperties)
            {
                InitializeDefaultProperties();
            }
        }

        /// <summary>
        /// Writes nothing while no defaults exist; FileMode.Create overwrites any existing default
        /// file, serialization errors are swallowed, and the stream is closed in both cases.
        /// </summary>
        public static void SaveDefaultProperties()
        {
            if (null != DefaultProperties)
            {
                FileStream Stream = new FileStream(ValueFormatter.m_DefaultFileName, FileMode.Create);
                try
                {
                    XmlSerializer Serializer = new XmlSerializer(typeof(LorraTix.CGraphProperties));
                    Serializer.Serialize(Stream, DefaultProperties);
                }
                catch (Exception)
                {
                    // ignore write errors
                }
                Stream.Close();
            }
        }

        #region View Paint

        /// <summary>
        /// The center axes are painted after the base view, at the same offset, so they draw over
        /// whatever the base has drawn.
        /// </summary>
        public override void OnPaint(Size ptOffset, Graphics g)
        {
            base.OnPaint(ptOffset, g);
            if (null != m_RXC_MidXAxis)
            {
                m_RXC_MidXAxis.OnPaint(ptOffset, g);
            }
            if (null != m_RXC_MidYAxis)
            {
                m_RXC_MidYAxis.OnPaint(ptOffset, g);
            }
        }

        /// <summary>
        /// After the base computes m_CachedAxisLayout, each center axis spans the full layout in
        /// its own direction and is moved to where the other axis maps zero; e.g. with layout Top
        /// 40 and the Y axis converting 0 to 180, the center X axis gets Top 220, the same as its
        /// starting location in the constructor.
        /// </summary>
        protected override void UpdateAxisLayout()
        {
            base.UpdateAxisLayout();

            m_RXC_MidXAxis.Left = m_CachedAxisLayout.Left;
            m_RXC_MidXAxis.Width = m_CachedAxisLayout.Width;

            m_RXC_MidYAxis.Top = m_CachedAxisLayout.Top;
            m_RXC_MidYAxis.Height = m_CachedAxisLayout.Height;

            m_RXC_MidXAxis.Top = (int)m_RXC_MidYAxis.ConvertToForm(0f) + m_CachedAxisLayout.Top;
            m_RXC_MidYAxis.Left = (int)m_RXC_MidXAxis.ConvertToForm(0f) + m_CachedAxisLayout.Left;
        }

        #endregion


        /// <summary>
        /// Grid defaults: 10 ticks per decade, hidden, square aspect, and a background made
        /// transparent by an alpha of 0 on Ivory.
        /// </summary>
        internal static void ApplyGridDefaults(LorraTix.CGraphProperties GraphProperties)
        {

            GraphProperties.m_GridProps.m_TicksPerDecade = 10;

            GraphProperties.m_GridProps.m_Visible = false;

            GraphProperties.m_GridProps.m_KeepSquare = true;

            // initial background is transparent:

            GraphProperties.m_GridProps.m_BackColor = new CTransparentColor(Color.FromArgb(0, Color.Ivory));
        }

        /// <summary>
        /// Sets both axes to ±300 with 4 digits and inside tics (4 tics on X, 5 on Y), and appends
        /// a clone of the X settings to the extra axis list for a center axis.
        /// </summary>
        internal static void ApplyAxisDefaults(LorraTix.CGraphProperties GraphProperties)
        {

            GraphProperties.m_XAxisProps.m_AxisLabel = "R";

            GraphProperties.m_XAxisProps.m_nTics = 4;
            GraphProperties.m_XAxisProps.m_AxisMaxValue = 300;
            GraphProperties.m_XAxisProps.m_AxisMinValue = -300;

            GraphProperties.m_XAxisProps.m_nDigits = 4;
            GraphProperties.m_XAxisProps.m_TicStyle = AxisTicStyleEnum.Inside;

            // and add an extra axis for the center axis in the middle
            GraphProperties.m_ExtraAxisProps.Add(GraphProperties.m_XAxisProps.Clone());

            // This writes to ValueFormatter's shared graph properties, not to the argument; after
            // it, the first extra axis of the argument is hidden.
            ValueFormatter.m_GraphProperties.m_XAxisProps.m_TicStyle = AxisTicStyleEnum.Inside;
            GraphProperties.ExtraAxisProps(0).m_Visible = false;

            GraphProperties.m_YAxisProps.m_AxisLabel = "X";

            GraphProperties.m_YAxisProps.m_nTics = 5;
            GraphProperties.m_YAxisProps.m_AxisMaxValue = 300;
            GraphProperties.m_YAxisProps.m_AxisMinValue = -300;

            GraphProperties.m_YAxisProps.m_nDigits = 4;

            GraphProperties.m_YAxisProps.m_TicStyle = AxisTicStyleEnum.Inside;
        }
        /// <summary>
        /// Fills the four legend areas with the project header, graph title, report block and
        /// remarks formats, then makes the legend visible.
        /// </summary>
        internal static void ApplyLegendDefaults(LorraTix.CGraphProperties GraphProperties)
        {
            GraphProperties.m_LegendProps.SetLeftFormats(CLegendProperties.GetProjectHeaderFormats());
            GraphProperties.m_LegendProps.SetTitleFormats(CLegendProperties.GetGraphTitleFormats());
            GraphProperties.m_LegendProps.SetRightFormats(CLegendProperties.GetReportBlockFormats());
            GraphProperties.m_LegendProps.SetBottomFormats(CLegendProperties.GetRemarksFormats());
            GraphProperties.m_LegendProps.m_Visible = true;// set the legends to visible
        }
        /// <summary>
        /// Passed by ref because ValueFormatter.GraphDefaults takes it by ref; the grid, axis and
        /// legend steps then act on whatever object that call leaves.
        /// </summary>
        internal static void ApplyAllDefaults(ref LorraTix.CGraphProperties GraphProperties)
        {

            ValueFormatter.GraphDefaults(ref GraphProperties);
            ApplyGridDefaults(GraphProperties);
            ApplyAxisDefaults(GraphProperties);
            ApplyLegendDefaults(GraphProperties);
        }

        internal static void ResetDefaultProperties()
        {
            // Unlike InitializeDefaultProperties, this applies the ±300 axis, grid and legend
            // defaults and does not call ValueFormatter.GraphDefaults.
            DefaultProperties = LorraTix.CGraphProperties.Create();

            // must copy all, we dont want crash of Properties=NULL
            DefaultProperties.m_GraphElementProps = ValueFormatter.m_GraphProperties.m_GraphElementProps;

            DefaultProperties.CopyAllFrom(ValueFormatter.m_GraphProperties);

            // and then change:

            ApplyGridDefaults(DefaultProperties);
            ApplyAxisDefaults(DefaultProperties);
            ApplyLegendDefaults(DefaultProperties);

        }

        internal void OnAxisLayoutReset()
        {
        }

        /// <summary>
        /// Does nothing unless the base allows autoscaling; after rescaling, the layout is
        /// refreshed through OnLayoutChanged(true).
        /// </summary>
        public override void DoAutoScale()
        {
            if (base.CanAutoScale())
            {
                ComputeAutoScale();
                OnLayoutChanged(true);
            }
        }

        public void ComputeAutoScale()
        {



            // set max,min to max,min of all elements:



            ArrayList Elements = ElementList;



            // With no elements the current axis ranges stay as they are.
            if (0 == Elements.Count)
            {


                return;
            }



            // The sentinels start inverted, so the first element's values replace them.
            float MinX = float.MaxValue, MaxX = float.MinValue,

              MinY = float.MaxValue, MaxY = float.MinValue;



            foreach (CGraphElement e in Elements)
            {

                // Example: elements with X ranges -5..10 and -20..3 give MinX -20 and MaxX 10.
                float E_MinX = e.AutoScaleMinimumXValue,

                  E_MaxX = e.AutoScaleMaximumXValue,

                  E_MinY = e.AutoScaleMinimumYValue,

                  E_MaxY = e.AutoScaleMaximumYValue;



                if (MinX > E_MinX)

                {

                    MinX = E_MinX;

                }



                if (MaxX < E_MaxX)

                {

                    MaxX = E_MaxX;

                }



                if (MinY > E_MinY)

                {

                    MinY = E_MinY;

                }



                if (MaxY < E_MaxY)

                {

                    MaxY = E_MaxY;

                }


            }



            // A bound still at its sentinel means no element moved it, e.g. when each element
            // reports NaN there, since comparisons with NaN are false; the ranges are then left
            // unchanged.
            if (

              MinX == float.MaxValue ||

              MaxX == float.MinValue ||

              MinY == float.MaxValue ||

              MaxY == float.MinValue

            )

            {


                return;

            }


            // Non-positive values are allowed only while the range is set, since R and X may be
            // negative; the flag is turned off again afterwards.
            // a branch drawn from the origin gives its far end as its minimum (its first and last points)
            GetXAxis().SetAllowNonPositive(true);
            ((Axis)GetXAxis()).SetDisplayRange(Math.Min(MinX, MaxX), Math.Max(MinX, MaxX));
            // Math.Min and Math.Max keep each range ordered even when the union gives a minimum
            // above its maximum.
            GetXAxis().SetAllowNonPositive(false);

            GetYAxis().SetAllowNonPositive(true);
            GetYAxis().SetDisplayRange(Math.Min(MinY, MaxY), Math.Max(MinY, MaxY));
            GetYAxis().SetAllowNonPositive(false);
        }

    }
}
