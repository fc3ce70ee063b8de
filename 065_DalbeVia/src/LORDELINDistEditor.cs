using System;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Tools;
using MelraTo;
using System.Linq;

namespace DalbeVia
{
    /// <summary>
    /// The numbers in the trailing comments are the implicit enum values. Inserting a member
    /// renumbers every member after it, which breaks any stored or compared int elementType.
    /// </summary>
    public enum DalbeViaEditorObjType
    {
        ELETYPE_TRANS,                  ///< 0 - trans
        ELETYPE_SUBTRANS,               ///< 1 - subtrans
        ELETYPE_PRIMDISTUG,             ///< 2 - primdistug
        ELETYPE_PRIMDISTOH,             ///< 3 - primdistoh
        ELETYPE_SECDISTUG,              ///< 4 - secdistug
        ELETYPE_SECDISTOH,              ///< 5 - secdistoh
        ELETYPE_SECDISTLOADUG,          ///< 6 - secdistloadug
        ELETYPE_SECDISTLOADOH,          ///< 7 - secdistloadoh
        ELETYPE_STREETLIGHT,            ///< 8 - secstreetlight
        ELETYPE_DISTEDGE,               ///< 9 - distribution base element
        ELETYPE_BUSDUCT,                ///< 10 - busduct, network
        ELETYPE_JUNCTRANS,              ///< 11 - junction trans
        ELETYPE_JUNCSUBTRANS,           ///< 12 - junction subtrans
        ELETYPE_JUNCPRIMDISTUG,         ///< 13 - junction primdistug
        ELETYPE_JUNCPRIMDISTOH,         ///< 14 - junction primdistoh
        ELETYPE_JUNCSECDISTUG,          ///< 15 - junction secdistug
        ELETYPE_JUNCSECDISTOH,          ///< 16 - junction secdistoh
        ELETYPE_JUNCSTREETLIGHT,        ///< 17 - junction secstreetlight
        ELETYPE_DISTJUNCTION,           ///< 18 - distribution junction

        /// <summary>
        /// ELETYPE_DEFAULT separates the junction and edge types above it from the device types
        /// below it.
        /// </summary>
        ELETYPE_DEFAULT,                ///< 19
        ELETYPE_DISTFUSE,               ///< 20 - fuse
        ELETYPE_DISTFUSECUT,            ///< 21 - fuse cut
        ELETYPE_DISTSWITCH,             ///< 22 - switch
        ELETYPE_DISTNETPROTECT,         ///< 23 - network protector
        ELETYPE_SINGLESWITCH,           ///< 24 - single switch
        ELETYPE_DISTLVCB,               ///< 25 - dist LVCB
        ELETYPE_HVCB,                   ///< 26 - HVCB
        ELETYPE_RECLOSER,               ///< 27 - Recloser
        ELETYPE_DISTCUT,                ///< 28 - dist Cut
        ELETYPE_DISTJUMPER,             ///< 29 - distribution jumper
        ELETYPE_DISTOPENPOINT,          ///< 30 - distribution switch static type open point
        ELETYPE_DISTSPLICE,             ///< 31 - distribution splice
        ELETYPE_DISTXFMR,               ///< 32 - generic xfmr type for dist
        ELETYPE_XFMR2W,                 ///< 33 - 2 winding xfmr
        ELETYPE_AUTOXFMR,               ///< 34 - dist autoxfmr
        ELETYPE_VOLTAGEREG,             ///< 35 - dist voltage regulator
        ELETYPE_DISTSERIESCAP,          ///< 36 - series capacitor

        ELETYPE_DISTSERIESREAC,         ///< 37 - series reactor
        ELETYPE_DISTIMPEDANCE,          ///< 38 - dist impedance
        ELETYPE_DISTCABLE,              ///< 39 - dist cable
        ELETYPE_DISTLINE,               ///< 40 - dist line
        ELETYPE_LUMPEDLOAD,             ///< 41 - lumped load
        ELETYPE_DISTSPOTLOAD,           ///< 42 - spot load
        ELETYPE_DISTDISTLOAD,           ///< 43 - dist distributed load
        ELETYPE_DISTSTREETLIGHT,        ///< 44 - dist streetlight load

        ELETYPE_DISTSHUNTCAP,           ///< 45 - dist shunt capacitor
        ELETYPE_DISTSHUNTREAC,          ///< 46 - dist shunt reactor
        ELETYPE_DISTFEEDERBUS,          ///< 47 - distribution feeder bus
        ELETYPE_DISTMETER,              ///< 48 - distribution meter
        ELETYPE_DISTRELAY,              ///< 49 - distribution relay
        ELETYPE_BUS,                    ///< 50 - microgrid bus element
        ELETYPE_POWERGRID,              ///< 51 - microgrid power grid element
        ELETYPE_SYNGEN,                 ///< 52 - synchronous generator
        ELETYPE_WINDTURGEN,             ///< 53 - DFIG wind turbine generator
        ELETYPE_PVARRAY,                ///< 54 - Type-3 photo voltaics
        ELETYPE_DISTRISER,              ///<55 - dist riser. Dist riser extended from dist line
        ELETYPE_DISTPOLE,               ///< 56 - dist pole extended from dist line
        ELETYPE_INDMOTOR,               ///< 57 - induction motor
        ELETYPE_SYNMOTOR,               ///< 58 - synchronous motor

        ELETYPE_EC,                     ///< 59 - EC level 
        /// <summary>
        /// ELETYPE_TOTAL is a count of the element types, not an element type. New types go above
        /// it.
        /// </summary>
        ELETYPE_TOTAL                   ///< 60
    }

    /// <summary>
    /// The level is stored as an int in DalbeViaEditorObjTreeNodeTag.level, where -1 means unset.
    /// The values run from 0 at the feeder to 3 at the children.
    /// </summary>
    public enum DalbeViaEditorObjTreeNodeLevel
    {
        /// <summary>
        /// This is the root node Tree structure:
        /// GridModel -> Feeder ->ECs- Paths
        /// </summary>
        LEVEL_FEEDER,               ///< 0
        LEVEL_EC,                   ///< 1
        LEVEL_PATH,                 ///< 2

        /// <summary>
        /// Every node below path depth shares LEVEL_CHILD, so deeper nesting is not recorded as
        /// distinct levels.
        /// </summary>
        LEVEL_CHILD,                ///< 3 - any levels start from Children can be composed of NODE_NORMAL, and NODE_POINT
    }
    public enum DalbeViaEditorObjTreeNodeType
    {
        /// <summary>
        /// The value 0 is the default that the tag constructor sets.
        /// </summary>
        NODE_NORMAL,                ///< normal display children
        NODE_EXT_PROP,              ///< external property tables
    }

    /// <summary>
    /// icon glyph images.
    /// IMPORTANT
    ///  the DalbeViaEditorGlyPhs value and naming MUST be align with imagelist creation order and naming
    /// </summary>
    public enum DalbeViaEditorGlyPhs
    {
        /// <summary>
        /// Each value is an index into the image list. GLYPH_BLANK at 0 must stay first.
        /// </summary>
        GLYPH_BLANK,                        ///< 0

        /// <summary>
        /// Most glyphs come in _A/_I pairs on consecutive values, with _I one higher than _A. For
        /// example, DistAutoXfmr_A is 3 and DistAutoXfmr_I is 4.
        /// </summary>
        GLYPH_DisCapacitor_Series_A,        ///< 1
		GLYPH_DisCapacitor_Series_I,

		GLYPH_DistAutoXfmr_A,               ///< 3
		GLYPH_DistAutoXfmr_I,

		GLYPH_DistCut_A,
		GLYPH_DistCut_I,

		GLYPH_DistDistributed_Load_A,       ///< 7
		GLYPH_DistDistributed_Load_I,

        GLYPH_distFuse_Cutout_A,
        GLYPH_distFuse_Cutout_I,

        GLYPH_distFuse_A,                   ///< 11
		GLYPH_distFuse_I,

		GLYPH_Distimpedance_A,
		GLYPH_Distimpedance_I,

		/// <summary>
		/// Single glyphs such as this one have no _A/_I pair, so the pairing offset does not apply
		/// to them.
		/// </summary>
		GLYPH_DISTJUNCTION,                 ///< 15

		GLYPH_DistLumpedLoad_A,
		GLYPH_DistLumpedLoad_I,

		GLYPH_DistLVCB_A,                   ///< 18
		GLYPH_DistLVCB_I,

		GLYPH_DistMeter_A,                  ///< 20
		GLYPH_DistMeter_I,
		
        GLYPH_DistPole_A,                   ///< 22
        GLYPH_DistPole_I,

		GLYPH_DistPower_Xfmr_A,             ///< 24
		GLYPH_DistPower_Xfmr_I,

		GLYPH_DistReactor_Shunt_A,
		GLYPH_DistReactor_Shunt_I,

		GLYPH_DistRelay_A,                  ///< 28
		GLYPH_DistRelay_I,

		GLYPH_DistRiser_A,                  ///< 30
		GLYPH_DistRiser_I,

		GLYPH_DistSpot_Load_A,              ///< 32
		GLYPH_DistSpot_Load_I,

		GLYPH_DistSwitch_A,                 ///< 34
		GLYPH_DistSwitch_I,

		GLYPH_DistVoltage_Regulator_A,      ///< 36
		GLYPH_DistVoltage_Regulator_I,

		GLYPH_DistXfmr_A,                   ///< 38
		GLYPH_DistXfmr_I,

		GLYPH_generator_A,                  ///< 40
		GLYPH_generator_I,

		GLYPH_HVCB_A,                       ///< 42
		GLYPH_HVCB_I,

		GLYPH_JUNCPRIMDISTOH,               ///< 44
		GLYPH_JUNCPRIMDISTUG,

		/// <summary>
		/// This member has no comment of its own. Its value is 46, one less than the 47 noted
		/// below.
		/// </summary>
		GLYPH_JUNCSECDISTLOADOH,            
		GLYPH_JUNCSECDISTLOADUG,            ///< 47

		GLYPH_JUNCSECDISTOH,                ///< 48
		GLYPH_JUNCSECDISTUG,                ///< 49

		GLYPH_JUNCSUBTRANS,                 ///< 50

		GLYPH_Network_Protector_A,          ///< 51
		GLYPH_Network_Protector_I,

		GLYPH_PowerGrid_A,                  ///< 53
		GLYPH_PowerGrid_I,

		GLYPH_PRIMDISTOH,                   ///< 55
		GLYPH_PRIMDISTUG,

		GLYPH_Recloser_A,                   ///< 57
		GLYPH_Recloser_I,

		GLYPH_SECDISTLOADOH,                ///< 59
		GLYPH_SECDISTLOADUG,

		GLYPH_SECDISTOH,                    ///< 61
		GLYPH_SECDISTUG,

		GLYPH_STREETLIGHT,                  ///< 63

		GLYPH_SUBTRANS,                     ///< 64

		GLYPH_TRANS,                        ///< 65

		GLYPH_wtg_A,                        ///< 66
		GLYPH_wtg_I,
		
        GLYPH_DistIndMotor_A,               ///< 68
        GLYPH_DistIndMotor_I,

        /// <summary>
        /// New glyphs must be appended here, in the same order as the images are added, or every
        /// later index will shift.
        /// </summary>
        GLYPH_DistSyncMotor_A,              ///< 70
        GLYPH_DistSyncMotor_I,
    }
}
