/*
 * Defines the label drawn for a fuse. It takes its label settings from the owning fuse's
 * properties and supplies the ordered list of templates that a fuse label lays out, with values
 * named in braces.
 */
using System.Drawing.Drawing2D;

using RenvaRex;
using BrivoLor;

namespace FenbeRex
{
   public class FuseLabel : FenbeRex.ForcedTextLabel
   {
      #region Constructors

      public FuseLabel() :
         base()
      {
      }

      public FuseLabel(LorraTix.CFuse Owner) :
         base(Owner.Properties.m_LabelProperties)
      {
         this.Owner = Owner;

         // Strings are filled in at construction only in standard calculation mode; otherwise they
         // stay as the base constructor left them.
         if (IsStandardCalculationMode())
            UpdateStrings();
      }
      #endregion

      #region Static Methods

      /// <summary>
      /// Get the element default local name list.
      /// </summary>
      /// <returns></returns>
      public static string[] LayoutMode()
      {
         // The order of this array is the element order of the label. CDCFuse passes it as the
         // layout list when it builds its programmed default properties.
         return new string[] {
            LabelElement.ManufacturerTemplate,
            LabelElement.ModelTemplate,
            AcLabelTemplate, DcLabelTemplate,
            SizeLabelTemplate,
            LabelElement.ShiftFactorLabel
         };
      }
      #endregion

      #region Member Variables
      public static string AcLabelTemplate = "{ACString}{Speed}  {LibMaxkV} kV";
      public static string DcLabelTemplate = "{DCString}{Speed}  {MaxV} V";
      public static string SizeLabelTemplate = "{SizeID}";
      #endregion
   }
}
