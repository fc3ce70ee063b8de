/*
 * An empty class whose only member is a Dispose that does nothing, and subclasses can override it.
 */
using System.Windows.Forms;

namespace ETTrend
{
	public class LFData
	{
		public LFData()
		{
		}

        public virtual void Dispose()
        {
        }
        
	}

}
