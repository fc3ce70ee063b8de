/*
 * Sets up the induction motor curve element. Its constructors resolve a properties tree by element
 * name and mark the element's damage type, and Clone copies the element under a reset database id.
 * GetFullLoadAmps builds a shared static default tree on its first call: a ten-color table plus
 * starting, rotor damage and stator damage curve children. AnyChildPresentAndEnabled prefers a
 * globally registered tree and falls back to that default. ApplyVersionFixes brings trees with
 * older version numbers up to date against the same shared default and color table.
 */
using LorraTix;
namespace LorraTix
{
    public class CInductionMotor : FenbeRex.MotorStartingElement
    {
        public const string Alias = "INDMOTOR";

        /// <summary>
        /// Uses the globally registered default properties for this element name.
        /// </summary>
        public CInductionMotor()
            : this(CGraphProperties.DefaultGraphElementProperty(ElementName))
        { }

        /// <summary>
        /// Uses the default properties that the given graph properties hold for this element name.
        /// </summary>
        public CInductionMotor(CGraphProperties GraphProps)
            : this(GraphProps.GetDefaultGraphElementProperty(ElementName))
        { }

        public CInductionMotor(CGraphElementProperties Properties)
            : base(Properties) 
        {
            // Sets the inherited damage element type so this element is treated as an induction
            // motor.
            m_AutoStarDamageElementType = DamageElementType.InductionMotor;
        }

        internal override object Clone()
        {
            // The copy is built from a clone of the properties rather than the same object, and
            // its database id is reset to CGraphElement.DefaultDBID.
            CGraphElementProperties n = (CGraphElementProperties)Properties.Clone();
            n.m_DBID = CGraphElement.DefaultDBID;
            CInductionMotor c = new CInductionMotor(n);
            // CopyFrom runs after construction, so state copied from this element is applied on
            // top of what the constructor set.
            c.CopyFrom((FenbeRex.MotorStartingElement)this);
            return c;
        }

        internal override string DeviceName()
        {
            // The fixed element name also serves as the device name.
            return ElementName;
        }

        internal override CGraphElementProperties GetDefaultStaticProperty()
        {
            return s_DefaultProperty;
        }      
        /// <summary>
        /// Returns the tree registered globally under ElementName when there is one, otherwise the
        /// shared static default from GetFullLoadAmps.
        /// </summary>
        internal static CGraphElementProperties AnyChildPresentAndEnabled()
        {
            CGraphElementProperties C = CGraphProperties.FindGlobalElementProperty(ElementName);
            if (C != null)
            {
                return C;
            }
            return GetFullLoadAmps();           
        }
        internal static CGraphElementProperties GetFullLoadAmps()
        {
            // Lazy build: the tree and DefaultColors are created only while s_DefaultProperty is
            // null, and every later call returns that same object.
            if (s_DefaultProperty == null)
            {
                //Color Table            
                DefaultColors = new CGraphElementColorsTableEntry(ElementName,
                    new CGraphElementColorFillProperty[]{
                    new CGraphElementColorFillProperty(System.Drawing.Color.Black),
                    new CGraphElementColorFillProperty(System.Drawing.Color.Green),
                    new CGraphElementColorFillProperty(System.Drawing.Color.Blue),
                    new CGraphElementColorFillProperty(System.Drawing.Color.Cyan),
                    new CGraphElementColorFillProperty(System.Drawing.Color.Goldenrod),
                    new CGraphElementColorFillProperty(System.Drawing.Color.DarkMagenta),
                    new CGraphElementColorFillProperty(System.Drawing.Color.Magenta),
                    new CGraphElementColorFillProperty(System.Drawing.Color.Olive),
                    new CGraphElementColorFillProperty(System.Drawing.Color.Orange),
                    new CGraphElementColorFillProperty(System.Drawing.Color.Turquoise)});
               
                //curve
                s_DefaultProperty = new CGraphElementProperties(ElementName,
                    LocalizedName,
                    DefaultColors,
                    FenbeRex.MotorCurveLabel.MotorIdFormats(),
                    FenbeRex.MotorCurveLabel.LayoutMode(), typeof(CInductionMotor));

                //for curves::Starting profile
                #region Starting
                //starting
                CGraphElementProperties C = CMotorCurveElement.GetProgrammedDefaultProperties().Clone() as CGraphElementProperties;
                // The first starting child starts from a clone of the motor curve defaults and
                // gets the shared color table with CustomizedColor false.
                C.Name = "Starting (100% Vst)";
                C.Alias = FenbeRex.ResourceText.GetText("LordelinGr_Starting_100_Vst");
                C.m_ColorTable = DefaultColors;
                C.CustomizedColor = false;
                s_DefaultProperty.Add(C);
                //starting 2nd volt
                C = C.Clone() as CGraphElementProperties;
                // The next three starting children are each cloned from the previous one, so they
                // keep its color table and CustomizedColor and change only name and alias.
                C.Name = "Starting (2nd Vst)";
                C.Alias = FenbeRex.ResourceText.GetText("");
                s_DefaultProperty.Add(C);
                //starting 3rd volt
                C = C.Clone() as CGraphElementProperties;
                C.Name = "Starting (3rd Vst)";
                C.Alias = FenbeRex.ResourceText.GetText("");
                s_DefaultProperty.Add(C);
                //starting Ms Study
                C = C.Clone() as CGraphElementProperties;
                C.Name = "Starting (MS Study)";
                C.Alias = FenbeRex.ResourceText.GetText("LordelinGr_Starting_MS_Study");
                s_DefaultProperty.Add(C);
                #endregion
                //for curves::thermal limit
                #region Rotor Damage
                CGraphElementProperties T = CThermalLimitElement.GetProgrammedDefaultProperties().Clone() as CGraphElementProperties;
                // Rotor damage children come from the thermal limit defaults with
                // m_AcceptParentChanges turned off; the hot curve draws with a solid red pen of
                // width 1.
                T.Name = "Rotor Damage - Hot";
                T.Alias = FenbeRex.ResourceText.GetText("LordelinGr_Rotor_Damage_Hot");
                T.m_ColorTable = DefaultColors;
                T.m_AcceptParentChanges = false;
                T.m_LinePenProperties = new CPenProperties("Red", LORDELINLineStyleEnum.Solid, 1f);
                s_DefaultProperty.Add(T);
                //rotor damage cold
                T = T.Clone() as CGraphElementProperties;
                // Cloned from the hot curve, so the cold curve differs only in name, alias and its
                // blue pen.
                T.Name = "Rotor Damage - Cold";
                T.Alias = FenbeRex.ResourceText.GetText("LordelinGr_Rotor_Damage_Cold");
                T.m_LinePenProperties = new CPenProperties("Blue", LORDELINLineStyleEnum.Solid, 1f);                
                s_DefaultProperty.Add(T);
                #endregion
                //for curves::Stator
                #region Stator damage                
                CGraphElementProperties S = CStatorDamageCurve.GetProgrammedDefaultProperties().Clone()
                                                    as CGraphElementProperties;
                // Stator damage children share the color table but set CustomizedColor true,
                // unlike the starting children.
                S.m_ColorTable = DefaultColors;
                S.CustomizedColor = true;
                s_DefaultProperty.Add(S);
                // Both flags apply to the root tree, not to the stator child just added.
                s_DefaultProperty.Published = false;
                s_DefaultProperty.m_UserAdjustable = false;
                CGraphElementProperties S2 = CStatorDamageCurve.GetColdProgrammedDefaultProperties().Clone()
                   as CGraphElementProperties;
                S2.m_ColorTable = DefaultColors;
                S2.CustomizedColor = true;
                s_DefaultProperty.Add(S2);
                #endregion
            }
            // The finished tree holds eight children: four starting, two rotor damage and two
            // stator damage.
            return s_DefaultProperty;           
        }

        internal static void ApplyVersionFixes(CGraphElementProperties T, ref bool I)
        {
            if (T != null)
            {
                //assign the local Cormat Table
                if (T.m_ColorTable == null)
                {
                    // DefaultColors is set only inside GetFullLoadAmps, so it holds null here
                    // until that method has run.
                    T.m_ColorTable = DefaultColors;
                }
                if (T.m_Version < 5.5f
                    && T.CustomizedColor == false)
                {
                    T.CustomizedColor = true;
                    T.Color = System.Drawing.Color.Blue;
                    T.Width = 1.4f;
                    T.SecondaryColor = System.Drawing.Color.DarkMagenta;
                    I = true;
                }
                // Trees below 12.5002 receive the cold stator damage child that GetFullLoadAmps
                // also puts in the default tree.
                if (T.m_Version < 12.5002f)
                {
                    CGraphElementProperties S2 = CStatorDamageCurve.GetColdProgrammedDefaultProperties().Clone()
                      as CGraphElementProperties;
                    S2.m_ColorTable = DefaultColors;
                    S2.CustomizedColor = true;
                    T.Add(S2);
                    I = true;
                }
                // The remaining upgrades go to the base class, with the shared default tree as
                // reference.
                FenbeRex.MotorStartingElement.UpgradeProperties(T, s_DefaultProperty, ref I);
            }
        }
        #region Accept Visitor
        public override void Accept(FenbeRex.IElementVisitor V)
        {
            // Double dispatch: the visitor reaches this element through its motor overload.
            V.VisitMotor(this);
        }
        #endregion

        #region Member Variables
        /// <summary>
        /// Serves as the lookup key for global and graph default properties and as the name of the
        /// default tree.
        /// </summary>
        internal static readonly string ElementName = "Induction Motor Curves";
        /// <summary>
        /// Resolved once, when the type is initialised.
        /// </summary>
        internal static readonly string LocalizedName = FenbeRex.ResourceText.GetText("Induction_Motor_Curves");
        internal static CGraphElementColorsTableEntry DefaultColors = null;
        /// <summary>
        /// Shared default tree, built on demand by GetFullLoadAmps.
        /// </summary>
        protected static CGraphElementProperties s_DefaultProperty = null;
        #endregion
    }
}
