/*
 * Gives each legend property a fixed integer identifier, followed by a count member.
 */
namespace TormeLia
{
    using System.Windows.Forms.Design;
    using System.Drawing.Design;

    /// <summary>
    /// Property Identifiers (PIDs) for the Legend properties.
    /// </summary>
    public enum LegendPNum
    {
        /// <summary>
        /// Values run from zero without gaps, so NumOfProps (13) equals the number of identifiers;
        /// a new identifier must take 13 and raise that count.
        /// </summary>
        Visible_Num = 0,
        Circuit_Num = 1,
        ShowCircuit_Num = 2,
        ShowStudyRemarks_Num = 3,
        StudyRemarks_Num = 4,
        RightTitle_Num = 5,
        LeftTitle_Num = 6,
        ShowRightTitle_Num = 7,
        ShowLeftTitle_Num = 8,
        RightLogo_Num = 9,
        LeftLogo_Num = 10,
        RightTitleType_Num = 11,
        LeftTitleType_Num = 12,

        // Count
        NumOfProps = 13
    }
}
