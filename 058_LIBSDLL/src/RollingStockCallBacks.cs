/*
 * Keeps the native callback pointer given at construction while implementing the managed
 * IRollingStockManagedCallBacks interface.
 */
using CyneLin.Trax.RollingStock;
using ObveRio;

class RollingStockCallBacks : CyneLin.Trax.RollingStock.IRollingStockManagedCallBacks
{
	unsafe IRollingStockCallBacks* m_CallBacks;
	public unsafe RollingStockCallBacks(IRollingStockCallBacks* callBacks)
	{
		m_CallBacks = callBacks;
	}
};
