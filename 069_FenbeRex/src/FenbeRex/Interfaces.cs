using RenvaRex;
using System.Drawing;
using LorraTix;

namespace FenbeRex
{
    /// <summary>
    /// Interface for lumped static loads and motors
    /// </summary>
    public partial interface IFlaSettable
    {
        /// <summary>
        /// The full-load normal ampacity of that load. 
        /// </summary>
        float FLA { get; set; }

        /// <summary>
        /// The Locked-rotor ampacity of that load.
        /// </summary>
        float LRCAmps { get; }

        /// <summary>
        /// The element at the top of this load's hierarchy, as a CGraphElement.
        /// </summary>
        CGraphElement Top { get; }

        /// <summary>
        /// The kV that through-fault currents for this load are referred to.
        /// </summary>
        float ThroughFaultReferencekV { get; }
    }
    /// <summary>
    /// Interface for elements that have terminals on both ends (branches, cables, transformers, and transmission lines)
    /// </summary>
    public interface IBranchElement
    {
        /// <summary>
        /// Sets the impedance parameters of the element.    
        /// </summary>
        /// <param name="Origin">Represents the obrigin.</param>
        /// <param name="Total">Represents the Total.</param>
        void SetImpedance(PointF Origin, PointF Total);

        /// <summary>
        /// Sets the From Bus
        /// </summary>
        /// <param name="FromBus">The CGraphElement From Bus.</param>
        void SetFromBus(CGraphElement FromBus);
        ///<summary>
        ///Sets the To Bus.
        /// </summary>
        /// <param name="ToBus">The CGraphElement To Bus.</param>
        void SetToBus(CGraphElement ToBus);
    }

    /// <summary>
    /// Implemented by elements that carry arc-flash incident-energy data and curves.
    /// </summary>
    public interface IArcFlashElement
    {
        /// <summary>
        /// Sets the baseDBID value. This is used by Integration and AutoStar
        /// </summary>
       RenvaRex.DBID DBID { get; set; }



        /// <summary>
        /// This sets the arc flash curve using the currentX,Y values for the curve
        /// </summary>
        /// <param name="Points"></param>
        /// <param name="IncidentEnergy"></param>
        /// <param name="Category"></param>
        void SetAvailableArcFlashData(System.Collections.ArrayList Points, float IncidentEnergy, string Category);

        /// <summary>
        /// Counterpart of SetAvailableArcFlashData that takes the calculated curve points, incident
        /// energy and category.
        /// </summary>
        void SetCalculatedArcFlashData(System.Collections.ArrayList Points, float IncidentEnergy, string Category);

        float AFPB { get; set; }

        CBusEnergyCurves AllEnergyLevelCurves { get; }
    }


    /// <summary>
    /// Contract for anything drawn on the plot that can be hit-tested, moved, labelled and painted.
    /// </summary>
    public interface IGraphElement
    {
          /// <summary>
        /// If this element is available for calculations and library file save.
        /// This is the same as the same property on the protection device.
        /// </summary>
        bool Available { get; set; }

        System.Windows.Forms.ContextMenu ContextMenu{                    get;}
        /// <summary>
        /// CancelMove must restore the position saved by StartMove; EndMove keeps the new one.
        /// </summary>
        void CancelMove                 ();               	//Called when we need to snap back to original position
        bool Enabled                    { get; set;}      	//If we shouldn't be drawn.
        void EndMove                    ();               	//Called when movement has been finalized
        SizeHandleControl GetHitTestSizeHandle (Point pt);	//Returns the handle @pt is in
        IGraphElement[] GetSubElements  ();                	//All sub elements. Used for paint
        string GetElementName           ();                     //Returns a simple short name for element
        ValueFormatter Graph            { get;}            	//The CAG* that controls us
        IGraphElement HitTest           (Point pt);	        //Returns the element @pt is in
        void Invalidate                 ();
        bool IsElementVisible           { get;}            	//if element os visible and turned on
        bool IsAnnotation               ();
        bool Moving                     { get;    set; }
        void OnEditProperties           ();
        void OnLayoutChanged            ();                	//Called if you revert size or position. Relayout out sub elements (pos)
        int  OnMoving                   (Point pt);        	//Modifies pos. part of moving
        int  OnMoving                   (PointF pt);        //Modifies pos. part of moving
        void OnPaint                    (Size ptOffset, Graphics g);           //Used to paint
        /// <summary>
        /// The Order argument lets the labels be painted in separate front and back passes.
        /// </summary>
        void OnPaintLabel               (Size ptOffset, Graphics g, LorraTix.LabelDisplayOrder Order);    //Used to paint
        void OnPaintLabelBackground     (Size ptOffset, Graphics g, LorraTix.LabelDisplayOrder Order);
        /// <summary>
        /// The extra measure Graphics is used for text measurement, apart from the Graphics that is
        /// drawn on.
        /// </summary>
        void OnPaintLabelForeground     (Size ptOffset, Graphics g, LorraTix.LabelDisplayOrder Order, Graphics measure);
        bool Selected                   { get; set; }               //Called when selected
        IGraphElement SelectTop         ();

        void StartMove                  (Point ptStart);    //starts the move. remembers start position
        void StartMove                  (PointF ptStart);   //starts the move. remembers start position

        /// <summary>
        /// Must return the text we want in the tool tip.
        /// </summary>
        string ToolTipText { get; }
        HorizontalAxisBase XAxis { get; }	//The X Axis the element is on. null is not connected yet
        VerticalAxisBase YAxis { get; }    //The Y Axis the element is on. null is not connected yet
        void UpdateContextMenuState(); //checks to see if to some menu items should be enabled,disabled,or hidden
    }

    /// <summary>
    /// A mapping from one float to another, such as a scale transform.
    /// </summary>
    public delegate float FloatTransform (float x);

    public interface IOwnedGraphElement
    {
        /// <summary>
        /// Returns tje owner element
        /// </summary>
        ValueFormatter Owner { get; set; }

        /// <summary>
        /// Used to paint the element
        /// </summary>
        void OnPaint(Size ptOffset, Graphics g);
    }

    internal delegate object ObjectProvider();
    internal delegate float FloatProvider();
    internal delegate string StringProvider();

    //this is used by all settings (some of them might be derived).
    public interface IPointNominalSetting
    {
        object Clone();
        bool IsDiscrete();
        PointF MinimumValue { get; }
        PointF MaximumValue { get; }
        PointF NominalValue { get; set; }
        string Name { get; }
        PointF GetMinimumValue(PointF Value);
        PointF GetMaximumValue(PointF Value);
        float Limit(float Value);
        PointF Limit(PointF Value);
        void LimitNominalValue(float Value);
        float Round(float Value);
        PointF Round(PointF Value);
        void SetNominalValue(float Value);
        bool DiscreteDifferent(IPointNominalSetting Other);
        /// <summary>
        /// Unlike SetNominalValue, this sets the value without rounding it first.
        /// </summary>
        void SetNominalValueNoRounding(float Value);
    }

    public delegate void VoidHandler();
    internal delegate object ObjectFactory();
    internal delegate float FloatFactory();
    internal delegate string StringFactory();

    //This is for settings that only have  one number as value
    public interface IFloatSetting
    {
        object Clone();
        float MinimumValue { get; }
        float MaximumValue { get; }
        float NominalValue { get; set; }
        string Name { get; }
        float Step { get; }

        float GetMaximumValue(float Value);
        float GetMinimumValue(float Value);
        /// <summary>
        /// GetNextValue and GetPreviousValue return the valid values next to CurrentValue.
        /// </summary>
        float GetNextValue(float CurrentValue);
        float GetPreviousValue(float CurrentValue);
        float Limit(float Value);
        float Round(float Value);
        void SetNominalValue(float Value);
    }
    public interface IParentElement
    {
        /// <summary>
        /// The TripCurvePair that owns this element.
        /// </summary>
        TripCurvePair ParentElement { get; }
    }

    //This is for settings that only have values per point (XY)
    public interface IPointSetting
    {
        object Clone();
        PointF Minimum { get; }
        PointF Maximum { get; }
        PointF Step { get; }
        PointF[] Values { get; }
        PointF[] MinimumValues { get; }
        PointF[] MaximumValues { get; }
        string Name { get; }
        float Value { get; }
        PointF GetMinimumValue(PointF Value);
        PointF GetMaximumValue(PointF Value);
        bool IsDiscrete();
        PointF Limit(PointF Value);
        float Limit(float Value);
        PointF Round(PointF Value);
        float Round(float Value);

    }
    //Keeps as little data as needed for single perpoint settings.
    public interface IDiscreteSetting
    {
        object Clone();
        string DisplayName { get; }
        string InvariantName { get; }
        float Minimum { get; }
        float Maximum { get; }
        float Step { get; }
        float[] Values { get; }
        float[] MinimumValues { get; }
        float[] MaximumValues { get; }
        string Name { get; }
        string[] Names { get; }

        /// <summary>
        /// Returns true if only specific values are valid.
        /// </summary>
        bool IsDiscrete();

        /// <summary>
        /// Takes a value and makes it in accordance with the rules for this object. Values above max of disabled reset to min.
        /// </summary>
        float Round(float Value);

        /// <summary>
        /// Takes a value and brings it within the min-max limits (returns min or max if outside)
        /// </summary>        
        float Limit(float Value);
        float GetMinimumValue(float Value);
        float GetMaximumValue(float Value);
        float GetNextValue(float CurrentValue);
        float GetNextValue(string CurrentLabel);
        float GetPreviousValue(float CurrentValue);
        float GetPreviousValue(string CurrentLabel);
        /// <summary>
        /// Tells whether Value is allowed by this setting.
        /// </summary>
        bool IsValidValue(float Value);
    }

 }
