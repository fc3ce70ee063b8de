/*
 * Declares three segment types built from a motor curve element, which differ only in their type.
 * Each one routes Accept to VisitMotor, the same visitor call that CStatorDamageCurve uses.
 */
namespace FenbeRex
{
	public class MotorCurveSegmentFirst : LorraTix.IntegratedCurveSegment
	{
		/// <summary>
		/// The motor curve element becomes the source of the IntegratedCurveSegment base.
		/// </summary>
		public MotorCurveSegmentFirst(LorraTix.CMotorCurveElement el)
			: base(el)
		{
            
		}

        public override void Accept(IElementVisitor V)
        {            
            V.VisitMotor(this);            
        }       
	}
	public class MotorCurveSegmentSecond : LorraTix.IntegratedCurveSegment
	{
		public MotorCurveSegmentSecond(LorraTix.CMotorCurveElement el)
			: base(el)
		{           
		}

        public override void Accept(IElementVisitor V)
        {            
            V.VisitMotor(this);            
        }
	}
	public class MotorCurveSegmentThird : LorraTix.IntegratedCurveSegment
	{
		public MotorCurveSegmentThird(LorraTix.CMotorCurveElement el)
			: base(el)
		{
            
		}

        public override void Accept(IElementVisitor V)
        {            
            V.VisitMotor(this);            
        }
	}
}
