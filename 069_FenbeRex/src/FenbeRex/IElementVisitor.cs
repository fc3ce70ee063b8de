using LorraTix;

namespace FenbeRex
{
    /// <summary>
    /// Visitor over the plot's elements: each element's Accept calls the Visit method of its own
    /// type. The base does nothing for any element, so a visitor overrides only the elements it
    /// handles (ZoneClassificationVisitor, ZoneEvaluationVisitor...).
    /// </summary>
    public abstract class IElementVisitor
    {
        public virtual void VisitBus(CBus Bus) { }
        public virtual void VisitBusDuct(CBusDuct BusDuct) { }

        public virtual void VisitCable(CCableDamageCurve Cable) { }
        public virtual void VisitCable(CTLineCable Cable) { }
        public virtual void VisitCable(CTransmissionLine Cable) { }

        public virtual void VisitGenerator(CGenerator Generator) { }
        public virtual void VisitGraphCurves(ValueFormatter Graph) { }

        public virtual void VisitLoad(CLumpedLoad Load) { }
        public virtual void VisitLoad(CStaticLoad Load) { }

        protected virtual void VisitMotorBase(MotorStartingElement Motor) { }
        public virtual void VisitMotor(CInductionMotor Motor) { }
        public virtual void VisitMotor(CSynchronousMotor Motor) { }
        public virtual void VisitMotor(CMotorCurveElement MotorCurve) { }
        public virtual void VisitMotor(CStatorDamageCurve DamageCurve) { }
        public virtual void VisitMotor(CThermalLimitElement DamageCurve) { }
        public virtual void VisitMotor(MotorCurveSegmentFirst FLACurve) { }
        public virtual void VisitMotor(MotorCurveSegmentSecond AccelCurve) { }
        public virtual void VisitMotor(MotorCurveSegmentThird LrcCurve) { }

        public virtual void VisitTransformer(CTransformer Transformer) { }

        public virtual void VisitLVCB(ThermalMagneticTripElement Breaker) { }
        public virtual void VisitLVCB(ElectroMechanicalTrip Breaker) { }
        public virtual void VisitOLH(COverloadHeater Heater) { }
        public virtual void VisitFuse(CFuse Fuse) { }

        public virtual void VisitRelay(CRelay Relay) { }
        public virtual void VisitRelay(CUniversalRelay Relay) { }
        public virtual void VisitRelay(COverloadRelay50 Relay) { }
        public virtual void VisitRelay(COverloadRelayJam Relay) { }
        public virtual void VisitRelay(InlineOLR Relay) { }
        public virtual void VisitRelay(InlineOverloadRelay Relay) { }
        public virtual void VisitRelay(OverloadSubElement Relay) { }
    }
}
