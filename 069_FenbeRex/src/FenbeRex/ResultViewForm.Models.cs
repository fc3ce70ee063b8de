namespace FenbeRex
{
    public partial class ResultViewForm
    {
        /// <summary>
        /// The R-X result view over an R-X graph: the one-line's element and bus models, and the
        /// fault calculation that supplies the branch impedances and the relay characteristics.
        /// </summary>
        public ResultViewForm(IOneLineHost ElementModel, IAppHost BusModel, IRelayPlotProvider FaultCalculator, ValueFormatter Graph)
            : this()
        {
            m_elementModel = ElementModel;
            m_busModel = BusModel;
            m_faultCalculator = FaultCalculator;
            AttachGraph(Graph);
        }
    }
}
