using RenvaRex;
using System.Drawing;

using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;


using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;

namespace LorraTix
{
    /// <summary>
    /// Represents a DC bus on the coordination graph together with its arc flash data.
    /// </summary>    
    public partial class CDCBus : global::FenbeRex.ElementBase, global::FenbeRex.IArcFlashElement
    {
        #region Xml routines
		#region Reading
        internal override bool ApplyOLElementData(global::FenbeRex.IOneLineHost StarOwner)
		{
			bool needUpdate = false;
            
            if (StarOwner != null)
            {
                needUpdate = StarOwner.ApplyOLElementData(this);
                // always apply in autostar mode
                needUpdate = needUpdate || Graph.Mode == CalculationMode.AutoStar;
                if (needUpdate)
                    UpdateShortCircuitValues();
            } 
			
			return needUpdate;
		}

        internal override bool ApplyRequiredAttributes(Hashtable Attrs, out bool bNeedLibData)
        {
            if (!base.ApplyRequiredAttributes(Attrs, out bNeedLibData))
                return false;

            float f = 0;
            bool BaseKVFound = false;
           
            //BaseKV
            if (ProcessXMLAttribute("NominalV", Attrs, ref f))
            {
                //no check for float.epsilon, user is not allowed to enter this value
                if (CMathLib.ValidLogFloat(f))
                {
                    NominalkV = f;
                    BaseKVFound = true;
                }
            }

            // A missing or invalid nominal voltage fails the element load, and the reason is
            // logged.
            if (!BaseKVFound)
            {
                Log(global::FenbeRex.ResourceText.GetText("Bus_nominal_kV_is_not_specified"));
                return false;
            }
            const string aTemp = "BasekV";
            if (ProcessXMLAttribute(aTemp, Attrs, ref f))
            {
                // BasekV from the file is used only for temporary elements; other elements read it
                // from the project database in UpdateShortCircuitValues.
                if (Temporary)
                {
                    if (CMathLib.ValidLogFloat(f))
                    {
                        BasekV = f;
                    }
                }
            }
           
            string sValue = "";
            const string sLabelName = "ShowAvailableEnergyTCC";
            // Both points start disabled, so a missing show flag means hidden; only the text "1"
            // turns one on.
            m_AvailableEnergy.Enabled = false;
            m_AvailableEnergy.Name = allowableEnergyName;
            if (ProcessXMLAttribute(sLabelName, Attrs, ref sValue))
            {
                m_AvailableEnergy.Enabled = ("1" == sValue);
            }            

            m_CalculatedEnergy.Enabled = false;
            m_CalculatedEnergy.Name = calculatedEnergyName;
            const string CALLabelName = "ShowCalcEnergyTCC";
            // sValue still holds the previous attribute's text, so a lookup that does not write it
            // would leave the allowable flag's value here.
            if (ProcessXMLAttribute(CALLabelName, Attrs, ref sValue))
            {
                m_CalculatedEnergy.Enabled = ("1" == sValue);
            }
            
            // The element is kept if a child point is present and enabled, or always in AutoStar
            // mode.
            return (base.AnyChildPresentAndEnabledFlag() || (Graph.Mode == CalculationMode.AutoStar));
        }

        /// <summary>
        /// Manufacturer of the device modeled by the element.
        /// </summary>
        [global::FenbeRex.PropertyFlag]
        public override string Manufacturer
        {
            get
            {
                return base.Manufacturer;
            }
            set
            {
                base.Manufacturer = value;
            }
        }

        /// <summary>
        /// Model of the device represented by the element.
        /// </summary>
        [global::FenbeRex.PropertyFlag]
        public override string Model
        {
            get
            {
                return base.Model;
            }
            set
            {
                base.Model = value;
            }
        }

        #endregion
        #endregion

        #region Arc Flash 
        #region properties
        /// <summary>
        /// Returns a flag indicating if available arc flash data is
        /// both available and enabled.
        /// </summary>
        public bool ShowAvailableEnergy
        {
            get { return CGraphElement.AvailableAndEnabled(m_AvailableEnergy); }
        }
        /// <summary>
        /// Returns a flag indicating if calculated arc flash data is
        /// both available and enabled.
        /// </summary>
        public bool ShowCalculatedEnergy
        {
            get { return CGraphElement.AvailableAndEnabled(m_CalculatedEnergy); }
        }
        #endregion properties


        #region public methods
        #region SetArcFlashData
        /// <summary> Set the available arc flash data points and the calculated incident energy</summary>
        public void SetAvailableArcFlashData(System.Collections.ArrayList Points, float IncidentEnergy, string Category)
        {
            m_AvailableEnergy.SetEnergyData(Points, IncidentEnergy, Category);
        }

        /// <summary> Set the calculated arc flash data points and the calculated incident energy</summary>
        public void SetCalculatedArcFlashData(System.Collections.ArrayList Points, float IncidentEnergy, string Category)
        {
            m_CalculatedEnergy.SetEnergyData(Points, IncidentEnergy, Category);
        }
        #endregion SetArcFlashData
        #endregion public methods

        #region internal methods
        internal static void ApplyArcFlashFlags(CGraphElementProperties _Properties, ref bool bAnyDataChanged)
       {
            if (_Properties != null)
            {
                // Child 0 is the allowable point and child 1 the calculated point, the same order
                // the constructor uses.
                CArcFlashPoint.UpgradeLabelProperties(_Properties.GetChildProperty(0), ref bAnyDataChanged);
                CArcFlashPoint.UpgradeLabelProperties(_Properties.GetChildProperty(1), ref bAnyDataChanged);
            }
       }
        #endregion internal methods

        #endregion Arc Flash

        #region methods used to update the relative bounding box
        internal override void UpdatePath(Size ptOffset, bool bDescend)
        {
            base.UpdatePath(ptOffset, bDescend);
        }
        #endregion

        #region eselectionrendering 
        internal override global::FenbeRex.SelectionState SelectionDrawState
        {
            get
            {
                return base.SelectionDrawState;
            }
            set
            {
                base.SelectionDrawState = value;
            }
        }

        #endregion

        #region calculation methods
        /// <summary>
        /// Fetches values from the database that were set for this element during a calculation.
        /// </summary>
        internal override void UpdateShortCircuitValues()
        {
            
            // Copy updated values from Database into the device for later XML Export - if they exist in the database   
            if (!this.Temporary)
            {
                // -1 is the fallback when the project database has no BasekV for this id.
                BasekV = GetProjectValue(this.DBID, "BasekV", -1f);
            }
            

        }
        /// <summary>
        /// Returns the editor tab to show with the mismatched kV warning message.
        /// </summary>
        /// <returns></returns>
        public override string GetDefaultTabForMismatchedkVWarningMessage()
        {
            return global::FenbeRex.ResourceText.GetText("LordelinGr_Edit_tab_TCC_kA");
        }

        #endregion

        #region Symbol graphicWorkspacelogic
        public CBusEnergyCurves AllEnergyLevelCurves
        {
            get
            {
                // This always returns null; DC buses have no energy curves here.
                return null;
            }
        }
        #endregion

        internal override void ApplyPropertyChanges()
        {           
            m_CalculatedEnergy.ApplyPropertyChanges();
            m_AvailableEnergy.ApplyPropertyChanges();
        }
    }
}
