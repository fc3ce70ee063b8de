/*
 * Backs property grids for warehouse train and switch items, each object tied to a native item
 * through a raw pointer. The pointer constructor loads its fields through Initial, while
 * TrainProp's parameterless constructor uses the fixed values from Default. Every property setter
 * raises the modified flag, and the numeric setters first pass the value through a NativeModule
 * validator and keep what it returns. Restore clears the flag and runs Initial again. ReplaceOwner
 * swaps only the pointer, so the grid keeps showing the old values until Restore is called.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Diagnostics;
using MelraTo;
using Microsoft.VisualC;
using ATL;

namespace LIBSDLL
{
    //
    // Warehouse item property grid 
    //
    [DefaultProperty("Standard")]
    public partial class TrainProp
    {
        /// <summary>
        /// Native train item that Initial and GetWarehouseID read from; it is null after the
        /// parameterless constructor, so GetWarehouseID then returns null.
        /// </summary>
        private unsafe CWHTrainType *m_pLineCfgType;
        /// <summary>
        /// Set by every property setter on any assignment, even when the new value equals the old
        /// one; cleared by the constructors and by Restore.
        /// </summary>
        private Boolean m_modified;

        /// <summary>
        /// Binds to a native item and fills the fields through Initial. The parameterless form
        /// below uses the fixed values from Default instead.
        /// </summary>
        public unsafe TrainProp(CWHTrainType *lineCfgType)
        {
            m_modified = false;
            m_pLineCfgType = lineCfgType;
            Initial();
        }

        public unsafe TrainProp()
        {
            m_modified = false;
            m_pLineCfgType = null;
            Default();
        }

        public bool IsModified()
        {
            return m_modified;
        }

        /// <summary>
        /// Repoints to another native item without reloading any field or touching the modified
        /// flag; call Restore afterwards to run Initial against the new item.
        /// </summary>
        public unsafe void ReplaceOwner(CWHTrainType* lineCfgType)
        {
            m_pLineCfgType = lineCfgType;
        }

        /// <summary>
        /// Returns null when no item is bound. Otherwise it builds a managed string from the ATL
        /// string stored at byte offset 12 of the native item.
        /// </summary>
        public unsafe string GetWarehouseID()
        {
        	if (m_pLineCfgType == null)
                return null;
            return new string(NativeModule.GetCString((ATL.CStringA*)((byte*)m_pLineCfgType + 12)));
        }

        /// <summary>
        /// Clears the flag first, then runs Initial against whatever item ReplaceOwner or the
        /// constructor last set.
        /// </summary>
        public void Restore()
        {
            m_modified = false;
            Initial();
        }

        /// <summary>
        /// Values for an unbound object: a unit length of 1 and zero for the resistance and for the
        /// three section dimensions.
        /// </summary>
        private void Default()
        {
            _Standard = "British";
            _Unit = "English";
            _ULength = 1;
            _Resistance = 0;
            _Area = 0;
            _Depth = 0;
            _Width = 0;
        }

            //
            // Display property grid
            //
        private string _Standard;
        /// <summary>
        /// The string properties store the assigned value as given, with no validation, and mark
        /// the object modified.
        /// </summary>
        [Category("Header"), Description("Standard")]
        public string Standard
        {
            get
            {
                return _Standard;
            }
            set
            {
                _Standard = value;
                m_modified = true;
            }
        }

        private string _Unit;
        [Category("Header"), Description("System Unit")]
        [TypeConverter(typeof(LIBSDLL.LineCfgUnitConverter))]
        public string Unit
        {
            get
            {
                return _Unit;
            }
            set
            {
                _Unit = value;
                m_modified = true;
            }
        }

        /// <summary>
        /// Unlike the other numeric properties here, it has no validator, so any uint, including 0,
        /// is stored as it stands.
        /// </summary>
        private uint _ULength;
        [Category("Header"), Description("Unit Length")]
        public uint Length
        {
            get
            {
                return _ULength;
            }
            set
            {
                _ULength = value;
                m_modified = true;
            }
        }

        private double _Resistance;
        [Category("Header"), Description("Electrical Resistance(ohms / unit length)")]
        public double Resistance
        {
            get
            {
                return _Resistance;
            }
            set
            {
                // Stores the value that ValidateTrainResistance returns, not the raw input, so the
                // value read back can differ from the one typed into the grid.
                _Resistance = NativeModule.ValidateTrainResistance(value);
                m_modified = true;
            }
        }

        private System.Single _Area;
        [Category("Header"), Description("Cross-sectional area")]
        public System.Single Area
        {
            get
            {
                return _Area;
            }
            set
            {
                // Area, Depth and Width follow the same pattern, each with its own validator, then
                // mark the object modified.
                _Area = NativeModule.ValidateTrainArea(value);
                m_modified = true;
            }
        }

        private System.Single _Depth;
        [Category("Header"), Description("Depth of Section")]
        public System.Single Depth
        {
            get
            {
                return _Depth;
            }
            set
            {
                _Depth = NativeModule.ValidateTrainDepth(value);
                m_modified = true;
            }
        }

        private System.Single _Width;
        [Category("Header"), Description("Width of Flange")]
        public System.Single Width
        {
            get
            {
                return _Width;
            }
            set
            {
                _Width = NativeModule.ValidateTrainWidth(value);
                m_modified = true;
            }
        }
     }

    /// <summary>
    /// Returning true from both overrides makes a PropertyGrid show a drop-down and accept only
    /// entries from the standard-value list instead of free text; SwitchProp.Type uses it.
    /// </summary>
    public class SwitchTypeConverter : System.ComponentModel.StringConverter
    {
        public override bool GetStandardValuesSupported(System.ComponentModel.ITypeDescriptorContext context)
        {
            return true;
        }

        public override bool GetStandardValuesExclusive(System.ComponentModel.ITypeDescriptorContext context)
        {
            return true;
        }
    }
    //
    // Warehouse item property grid 
    //
    [DefaultProperty("Standard")]
    public partial class SwitchProp
    {
        /// <summary>
        /// Native switch item, with the same role and the same null rule as the pointer in
        /// TrainProp.
        /// </summary>
        private unsafe CWHSwitchType *m_pLineCfgType;
        private Boolean m_modified;

        public unsafe SwitchProp(CWHSwitchType *lineCfgType)
        {
            m_modified = false;
            m_pLineCfgType = lineCfgType;
            Initial();
        }

        public unsafe SwitchProp()
        {
            m_modified = false;
            m_pLineCfgType = null;
            Default();
        }

        public bool IsModified()
        {
            return m_modified;
        }

        /// <summary>
        /// As in TrainProp, only the pointer changes. The fields and the modified flag keep their
        /// values until Restore runs Initial.
        /// </summary>
        public unsafe void ReplaceOwner(CWHSwitchType* lineCfgType)
        {
            m_pLineCfgType = lineCfgType;
        }

        /// <summary>
        /// Reads the same byte offset 12 as TrainProp, here on a switch item, and returns null when
        /// no item is bound.
        /// </summary>
        public unsafe string GetWarehouseID()
        {
            if (m_pLineCfgType == null)
                return null;
            return new string(NativeModule.GetCString((ATL.CStringA*)((byte *)m_pLineCfgType + 12)));
        }

        public void Restore()
        {
            m_modified = false;
            Initial();
        }

        //
        // Display property grid
        //
        private string _Type;
        /// <summary>
        /// Edited through the drop-down from SwitchTypeConverter, so the grid accepts only listed
        /// values. Mfr and Model below take free text.
        /// </summary>
        [Category("Header"), Description("Switch, Load Break, or Load break fused")]
        [TypeConverter(typeof(LIBSDLL.SwitchTypeConverter))]
        public string Type
        {
            get
            {
                return _Type;
            }
            set
            {
                _Type = value;
                m_modified = true;
            }
        }

        private string _Mfr;
        [Category("Header"), Description("Manufacturer")]
        public string Mfr
        {
            get
            {
                return _Mfr;
            }
            set
            {
                _Mfr = value;
                m_modified = true;
            }
        }

        private string _Model;
        [Category("Header"), Description("Model")]
        public string Model
        {
            get
            {
                return _Model;
            }
            set
            {
                _Model = value;
                m_modified = true;
            }
        }

        private float _RatedkV;
        [Category("Header"), Description("Rated kV")]
        public float RatedkV
        {
            get
            {
                return _RatedkV;
            }
            set
            {
                // Each numeric switch setter passes the input through its matching NativeModule
                // validator, keeps the result, and sets the modified flag even if the value is
                // unchanged.
                _RatedkV = NativeModule.ValidateSwitchRatedkV(value);
                m_modified = true;
            }
        }

        private float _MaxkV;
        [Category("Header"), Description("Maximum kV")]
        public float MaxkV
        {
            get
            {
                return _MaxkV;
            }
            set
            {
                _MaxkV = NativeModule.ValidateSwitchMaxkV(value);
                m_modified = true;
            }
        }

        private System.Single _BilkV;
        [Category("Header"), Description("BIL kV")]
        public System.Single BilkV
        {
            get
            {
                return _BilkV;
            }
            set
            {
                _BilkV = NativeModule.ValidateSwitchBilkV(value);
                m_modified = true;
            }
        }


        private float _ContAmp;
        [Category("Header"), Description("Cont. Amp")]
        public float ContAmp
        {
            get
            {
                return _ContAmp;
            }
            set
            {
                _ContAmp = NativeModule.ValidateSwitchContAmp(value);
                m_modified = true;
            }
        }

        private System.Single _MomentarykA;
        /// <summary>
        /// MomentarykA, ShrTmkA and IntrkA follow the same validate-then-flag pattern as the kV and
        /// amp properties above.
        /// </summary>
        [Category("Header"), Description("Momentary kA (Asym, Peak for IEC")]
        public System.Single MomentarykA
        {
            get
            {
                return _MomentarykA;
            }
            set
            {
                _MomentarykA = NativeModule.ValidateSwitchMomentarykA(value);
                m_modified = true;
            }
        }

        private System.Single _ShrTmkA;
        [Category("Header"), Description("Short time symm kA if fused")]
        public System.Single ShrTmkA
        {
            get
            {
                return _ShrTmkA;
            }
            set
            {
                _ShrTmkA = NativeModule.ValidateSwitchShrTmkA(value);
                m_modified = true;
            }
        }

        private System.Single _IntrkA;
        [Category("Header"), Description("Interrupting/breaking kA")]
        public System.Single IntrkA
        {
            get
            {
                return _IntrkA;
            }
            set
            {
                _IntrkA = NativeModule.ValidateSwitchIntrkA(value);
                m_modified = true;
            }
        }

    }
}
