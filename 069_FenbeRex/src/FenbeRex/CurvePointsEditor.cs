/*
 * Edits a PointF[] property in a modal dialog opened from a property grid. EditValue finds the
 * curve data behind the grid's selected object and opens a points editor form. The form is seeded
 * with the current array and with a validator delegate built from that data, and its array is
 * returned only when the form reports a change. GetEditStyle asks for modal editing whenever an
 * instance is being edited.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Drawing;
using System.Drawing.Design;
using System.ComponentModel;

namespace FenbeRex
{
    public class CurvePointsEditor : UITypeEditor
    {
        IWindowsFormsEditorService editorService = null;

        public override Object EditValue(ITypeDescriptorContext context, IServiceProvider provider, Object value)
        {
            editorService = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
            // The grid's selected object supplies the curve data, which provides both the
            // validator and the curve limit passed to the form.
            LorraTix.CUserCurveData pArrayData = DataFromElement(context.Instance);
  
            LorraTix.PointsArrayEditorForm arrayEditorForm = new LorraTix.PointsArrayEditorForm();
            arrayEditorForm.Text = string.Format(ResourceText.GetText("Edit"), context.PropertyDescriptor.DisplayName);            
            PointF[] PtArray = (PointF[])value;
            arrayEditorForm.PointArray = PtArray;
            PointsHandler Validator = pArrayData.Validator(PtArray);
            arrayEditorForm.SetPointArrayCallback(Validator);
            arrayEditorForm.SetStaticCallbacks(pArrayData.MaxCurves());
			try {
				editorService.ShowDialog(arrayEditorForm);

                if (arrayEditorForm.Changed)
                {
                    value = arrayEditorForm.PointArray;
                }
                else
                {
                    // When the dialog made no change, the original array is passed through the
                    // validator again and then returned as it was.
                    Validator(PtArray);
                    value = PtArray;
                }
			}
			catch {
                // If showing the dialog throws, the original array is validated and kept, so the
                // property keeps its old value.
                Validator(PtArray);
                value = PtArray;
            }

			arrayEditorForm.Dispose();

			return value;
		}
        internal LorraTix.CUserCurveData DataFromElement(object obj)
        {
            // Both the read-only and the editable wrapper are checked; any other object yields
            // null.
            LorraTix.CUserCurveEditDataReadonly readOnlyArrayData = obj as LorraTix.CUserCurveEditDataReadonly;
            if (null != readOnlyArrayData)
            {
                return readOnlyArrayData.Data;
            }
            LorraTix.CUserCurveEditData arrayData = obj as LorraTix.CUserCurveEditData;
            if (null != arrayData)
            {
                return arrayData.Data;
            }
            return null;            
        }

        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
			if (context != null && context.Instance != null)
			{
				return UITypeEditorEditStyle.Modal;
			}

			return base.GetEditStyle(context);
		}
    }
}
