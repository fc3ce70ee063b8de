/*
 * Places a tick marker at the parent generator's full-load amps on the graph, with its value
 * supplied by a delegate that reads FLA when invoked. The marker has three handles, top, middle
 * and bottom. Each handle sets ActiveTick and passes the matching getter, setter and click handler
 * to the generator's selection sizing. Label defaults come from the fourth label entry of the
 * generator's default properties when present. Older saved properties are brought up to those
 * defaults both when applied and through UpgradeLabelProperties.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace LorraTix
{
    using RenvaRex;
    using FenbeRex;
    public class CGeneratorFlaMarkerElement : AmpacityMarkerBase
    {
        #region Constructors

        public CGeneratorFlaMarkerElement(CGraphElementProperties Properties, CGenerator Parent)
            : base(Properties)
        {
            InitializeComponent();
            m_ParentGenerator = Parent;
            Label = new PositionedLabel2(this);
            Label.ZoneIndex = 0;
            LinePen = m_Properties.GetPen();
            // The delegate reads the parent's FLA each time it is invoked, not once here.
            ValueProvider = new FloatFactory(GetFlaValue);
            Parent.Add(this);
        }

        #endregion Constructors

        #region Public Methods
        internal override Object Clone()
        {
            return null; //it should not be undoable
        }        
        
        /// <summary>
        /// The Show Label item is removed from the base context menu, so the marker offers no label
        /// toggle there.
        /// </summary>
        protected override void InitializeComponent()
        {
            base.InitializeComponent();
            m_ContextMenu.MenuItems.Remove(m_ContextMenuItemShowLabel);
        }

        #endregion Public Methods

        #region Overridden Methods

        internal override void ApplyPropertyChanges()
        {
            // Properties saved under a version older than 5.57035 have their label properties
            // overwritten with the configured defaults before the base applies them.
            if (5.57035f > m_Properties.m_Version)
            {
                CGraphElementProperties props = GetConfiguredDefaultProperties();
                m_Properties.m_LabelProperties.Copy(props.m_LabelProperties);
            }
            base.ApplyPropertyChanges();
        }

        [Editable]
        public String FullLoadAmps
        {
            get
            {
                return ValueFormatter.Format(m_ParentGenerator.FLA);
            }
        }

        #endregion Overridden Methods

        #region Public Static Methods

        /// <summary>
        /// Get configured default properties
        /// </summary>
        internal static CGraphElementProperties GetConfiguredDefaultProperties()
        {
            CGraphElementProperties props = CGenerator.GetDefaultProperties();
            // Entry 3 is used only when more than three label entries exist; with exactly three,
            // the programmed defaults are returned instead.
            if (props.GetLabelPropertiesCount() > 3)
            {
                return props.GetLabelProperties(3);
            }
            return GetProgrammedDefaultProperties();
        }

        public override string GetElementName()
        {
            return FlaMarkerDisplayName;
        }

        internal override string GetIndex()
        {
            return FlaMarkerDisplayName;
        }

        internal float GetFlaValue()
        {
            return m_ParentGenerator.FLA;
        }

        /// <summary>
        /// Get programmed default properties
        /// </summary>
        public static CGraphElementProperties GetProgrammedDefaultProperties()
        {
            if (s_DefaultProperty == null)
            {
                // Built once and shared: no label strings, an arrow-enabled label, plot kV hidden,
                // and the marker left out of setting calculations.
                s_DefaultProperty = new CGraphElementProperties(FlaMarkerKey, FlaMarkerDisplayName, CGenerator.DefaultColorsEntry,
                    LabelElement.NoStrings, ElementLabel.ArrowEnabled(), typeof(CGeneratorFlaMarkerElement));
                s_DefaultProperty.SetShowPlotsKV(false);
                s_DefaultProperty.SetShowInSettingCalculation(false);
            }
            return s_DefaultProperty;
        }

        #endregion Public Static Methods

        #region Protected and Internal Properties

        internal override bool IncludeVoltageForAutoScale()
        {
            // Returns false so the marker's voltage plays no part in auto scaling.
            return false;
        }

        internal override CGraphElement OwnerElement
        {
            set
            {
                base.OwnerElement = value;
                // The handles are rebuilt each time an owner is set, in top, middle, bottom order,
                // and each handle's refresh callback starts the matching tick move.
                m_SizeHandles = new SizeHandleControl[] { // TickElement handles
					new VerticalResizeHandle(this, new RefreshRequestHandler(StartMoveTickTop)),
					new MoveHandle(this, new RefreshRequestHandler(StartMoveTick)),
					new VerticalResizeHandle(this, new RefreshRequestHandler(StartMoveTickBottom))
				};
            }
        }

        #endregion Protected and Internal Properties

        #region Protected methods

        protected void StartMoveTick()
        {
            // ActiveTick numbers map 1 to top, 2 to middle and 3 to bottom, and the generator
            // receives accessors for the same tick.
            ActiveTick = 2;
            m_ParentGenerator.InitializeSelectionSizes(this,
                new GraphElementValueGetter(AmpacityMarkerBase.MiddleTick),
                new GraphElementValueSetter(AmpacityMarkerBase.MiddleTick),
                new GraphElementClickHandler(MiddleTick));
        }

        protected void StartMoveTickBottom()
        {
            // The bottom handle sets ActiveTick 3 and passes the bottom-tick accessors.
            ActiveTick = 3;
            m_ParentGenerator.InitializeSelectionSizes(this,
                new GraphElementValueGetter(AmpacityMarkerBase.BottomTick),
                new GraphElementValueSetter(AmpacityMarkerBase.BottomTick),
                new GraphElementClickHandler(BottomTick));
        }

        protected void StartMoveTickTop()
        {
            // The top handle sets ActiveTick 1 and passes the top-tick accessors.
            ActiveTick = 1;
            m_ParentGenerator.InitializeSelectionSizes(this,
                new GraphElementValueGetter(AmpacityMarkerBase.TopTick),
                new GraphElementValueSetter(AmpacityMarkerBase.TopTick),
                new GraphElementClickHandler(TopTick));
        }

        #endregion Protected methods

        #region Protected and Internal Properties

        [Editable]
        public float Rating
        {
            get
            {
                return m_ParentGenerator.Rating;
            }
        }
        [Editable]
        public GeneratorRatingUnitsEnum RatingUnit
        {
            get
            {
                return m_ParentGenerator.RatingUnit;
            }
        }
        [Editable]
        public float ThermalCapKFactor
        {
            get
            {
                return m_ParentGenerator.ThermalCapKFactor;
            }
        }
        #endregion Protected and Internal Properties

        #region Internal Static Methods
        /// <summary>
        /// Update older FLA tick mark elements' label properties using new default label properties.
        /// </summary>
        /// <param name="props">Properties of an element</param>
        /// <param name="bFlag">Out: true if data are updated</param>
        internal static void UpgradeLabelProperties(CGraphElementProperties props, ref bool bFlag)
        {
            // Null props and current versions are left alone. bFlag is only ever set to true here,
            // so the caller must clear it beforehand to learn whether anything changed.
            if (props != null && 5.57035f > props.m_Version)
            {
                CGraphElementProperties props1 = GetConfiguredDefaultProperties();
                props.m_LabelProperties.CopyPropertyItemFrom(props1.m_LabelProperties);
                bFlag = true;
            }
        }
        #endregion Internal Static Methods

        #region Other
        public override string GetDefaultTabForMismatchedkVWarningMessage()
        {
            return ResourceText.GetText("LordelinGr_Edit_tab_Protection");
        }

        internal override String EditPath
        {
            get
            {
                return String.Format(s_XmlFormatEditTab, ResourceText.GetText("LordelinGr_Edit_tab_Protection"));
            }
        }

        #endregion Other
        #region Variables
        internal static readonly String FlaMarkerKey = "FLA Marker";
        internal static readonly String FlaMarkerDisplayName = ResourceText.GetText("LordelinGr_FLA_Marker");

        protected CGenerator m_ParentGenerator;
        protected static CGraphElementProperties s_DefaultProperty = null;
        #endregion Variables
    }
}
