/*
 * Holds one time-delay setting for IRelayTimeDelayInfo: assembly code writes the public fields,
 * and the expression-bodied virtual getters return them unchanged. The constructor leaves no field
 * null, with unit NotDefined, type CONTINUOUS, a new CStep range, and empty number and text lists.
 */
using System.Collections.Specialized;

namespace DraleLix
{
    internal class CRelayTimeDelayInfo : IRelayTimeDelayInfo
    {
        public string pkupAssign;

        public TimeDelayUnits tmUnit;

        public DiscreteContinuous tmType;

        public CStep tmsRange;

        public SingleCollection tmsNumList;

        public System.Collections.Specialized.StringCollection tmsStrList;

        public CRelayTimeDelayInfo()
        {
            this.tmUnit = TimeDelayUnits.NotDefined;
            this.tmType = DiscreteContinuous.CONTINUOUS;
            this.tmsRange = new CStep();
            this.tmsNumList = new SingleCollection();
            this.tmsStrList = new System.Collections.Specialized.StringCollection();
            this.pkupAssign = string.Empty;
        }

        public virtual string Assign => this.pkupAssign;
        public virtual TimeDelayUnits TmDelayUnit => this.tmUnit;
        public virtual DiscreteContinuous TmDelayType => this.tmType;
        /// <summary>
        /// Typed as IStep, so callers see the range only through that interface.
        /// </summary>
        public virtual IStep TmDelaysRange => this.tmsRange;
        public virtual SingleCollection TmDelaysNumList => this.tmsNumList;
        public virtual System.Collections.Specialized.StringCollection TmDelaysStrList => this.tmsStrList;
    }
}
