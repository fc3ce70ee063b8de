/*
 * Lists message kinds as implicitly numbered values, from MoreThanOneQuotedString at 0 through
 * DataNotApplicable at 30.
 */
namespace ObmeVio
{
  public enum Msg3P { MoreThanOneQuotedString, MismatchInAttribs,
                      InvalidBaseMVA, WorkingCaseData, UnexpectedError, InternalErrors,
                      ConnectedBusNotFound, MultipleBuses, NegRealPowerLoad, InvalidBusType,
                      StepUpXFMRModelReqd, NegRealPowerGenerator, NegRForBranch, 
                      ModelBranchAsSwitch, NonZeroMagBranch, RatedkVNotSameAsBuskV,
                      ControlModeNotHandled, TransformerImpCorrectionReqd, WdgOutOfService,
                      NotConvertedSection, SwShuntInReactivePowerMode, SwShuntRegRemoteBus,
                      NonZeroCROrCX, UsingTypicalXOverR, RegBusNotSpecified, DupBusID, 
                      LoadMVAIs0, BranchFromTokVMismatch, NegXForBranch, Exception, DataNotApplicable,
                      /// <summary>
                      /// NumOfMsg3PNodes equals 31, the count of message kinds before it, and
                      /// NODECNT is a second name for that same value. Both shift by one for each
                      /// member inserted ahead of them.
                      /// </summary>
                      NumOfMsg3PNodes, NODECNT = NumOfMsg3PNodes };
}
