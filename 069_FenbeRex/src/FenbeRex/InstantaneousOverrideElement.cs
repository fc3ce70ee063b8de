/*
 * Acts as an instantaneous pickup used as an override. Its trip condition joins the owner's
 * sub-name with the localized Instantaneous_Override text, and setting its owner leaves it with no
 * size handles.
 */
using System.Drawing.Drawing2D;
using LorraTix;

namespace FenbeRex
	{
	public class InstantaneousOverrideElement : InstantaneousPickupElement2
		{
		public InstantaneousOverrideElement(ProtectionCoordinationElement ParentSST) : base(ParentSST)
			{
			}

		internal override object Clone()
			{
			return null;
			}

		internal override string GetTripCondition()
			{
			return CGraphElement.GlueNames(m_OwnerElement.GetElementSubName(), " - ", ResourceText.GetText("Instantaneous_Override"));
			}

		internal override CGraphElement OwnerElement
			{
			set
			{
			base.OwnerElement = value;
			m_SizeHandles = null;
			}
			}
		}
	}
