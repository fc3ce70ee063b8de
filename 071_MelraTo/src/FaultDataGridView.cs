#if (!WindowsCE)
#pragma warning disable CA1416
#endif
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Reflection;
using System.Windows.Forms;
using System.Data;

namespace MelraTo
{
	[DefaultMember("Item")]
	public class FaultDataGridView : MelraTo.ExDataGridView
	{
		private PropertyChangedEventHandler PropertyChangedEvent;

		#region Component Designer generated code

		public FaultDataGridView()
		{
#if (!WindowsCE)
#pragma warning restore CA1416
#endif
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			base.Dispose( disposing );
		}
		#endregion

		private string m_category;

		[Browsable(true)]
		[Description(
			 "Set to true to enable DataGridView filtering/sorting capacity and each column has it-own FilteringEnabled property to enable/disable column's \t\t\t\t\t filtering/sorting capacity." +
			 "\n" +
			 "Set to false to disable DataGridView filtering/sorting capacity and ignore column's FilteringEnabled property."
			 )]
		[DefaultValue(true)]
		[Category("IxveTia")]
		public bool FilteringEnabled
		{
			get
			{
				if (!IsNonDataBoundMode && !UseFilteringBindingSource)
				{
					return false;
				}
				else
				{
					return this.filteringEnabledValue;
				}
			}
			set
			{
				this.filteringEnabledValue = value;
				if (Process.GetCurrentProcess().ProcessName ==
					"devenv") // check to see is this the runtime mode or design mode 
				{
					if (value && !IsNonDataBoundMode &&
						!UseFilteringBindingSource)
						MessageBox.Show(
							"Filtering support is for Non DataBound mode or DataBound mode using BindingSource.");
				}
				else
				{
					if (UseFilteringBindingSource)
					{
						BindingSource bindingSource = this.DataSource as BindingSource;
						if (bindingSource != null)
						{
							if (bindingSource.DataSource != null &&
								bindingSource.SupportsFiltering)
							{
								string filter = string.Empty;

								if (value)
								{
									for (int i = 0; i < this.ColumnCount; i++)
									{
										FaultDataGridViewAutoFilterColumnHeaderCell filterColumnHeaderCell =
											this.Columns[i].HeaderCell as FaultDataGridViewAutoFilterColumnHeaderCell;

										if (filterColumnHeaderCell != null)
										{
											string currentFilter =
												filterColumnHeaderCell.GetCurrentColumnFilter();

											if (!string.IsNullOrEmpty(
													currentFilter))
											{
												filter = filterColumnHeaderCell.
													FilterWithoutCurrentColumn(
														filter);

												if (
													!string.IsNullOrEmpty(
														filter))
												{
													filter += " AND ";
												}

												filter += currentFilter;
											}
										}
									}
								}

								try
								{
									// To avoid excessive inner list changed events from being raised this line is needed
									bindingSource.RaiseListChangedEvents = false;
									bindingSource.Filter = filter;
									
									bindingSource.RaiseListChangedEvents = true;

									bindingSource.ResetBindings(false);
								}
								catch (InvalidExpressionException e)
								{
									Debug.Assert(false,
										string.Format(
											"Invalid expression: {0}\nError Message: {1}",
											filter, e.Message));
								}
								finally
								{
									bindingSource.RaiseListChangedEvents = true;
								}

								this.Refresh();
								OnNORRITIXFilteringCompleted(new EventArgs());
							}
						}
					}
					else
					{
						ApplyFilter();
					}

					this.Refresh();
				}
			} // set
		}

		public String Category
		{
			set{ m_category = value; }
			get{ return m_category; }
		}

		public virtual void OnETAPUpdateCategory(String category)
		{
			m_category = category;
			if (PropertyChangedEvent != null)
				PropertyChangedEvent(this, new PropertyChangedEventArgs(category));
		}


		#region INotifyPropertyChanged Members
		public virtual event PropertyChangedEventHandler PropertyChanged
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				PropertyChangedEvent =
					(PropertyChangedEventHandler)
					System.Delegate.Combine(PropertyChangedEvent, value);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				PropertyChangedEvent =
					(PropertyChangedEventHandler)
					System.Delegate.Remove(PropertyChangedEvent, value);
			}
		}
		#endregion

		protected override CreateParams CreateParams 
		{ 
			get 
			{ 
				CreateParams cp = base.CreateParams; 
				cp.ExStyle |= 0x10000; 
				return cp; 
			} 
		}

		protected override void OnDataError(bool displayErrorDialogIfNoHandler, DataGridViewDataErrorEventArgs e)
		{
			e.ThrowException = false;
			e.Cancel = true;
			base.OnDataError(false, e);
		}
	}
}
