using System.ComponentModel;

namespace MelraTo
{
	public partial class ExDataGridView
	{
		/// <summary>Starts a batch set-up of the grid (ISupportInitialize).</summary>
		public void BeginInit()
		{
			((ISupportInitialize)this).BeginInit();
		}

		public void EndInit()
		{
			((ISupportInitialize)this).EndInit();
		}
	}
}
