/*
 * A user control whose data context is swapped for a freshly built schedule-days root on each
 * refresh.
 */
using System.Windows.Controls;

namespace RaldeLia {
  public partial class TimetableScheduleDays : UserControl {

    public TimetableScheduleDays() {
      InitializeComponent();
    }

    public void ResetViewModel(TimetableScheduleDaysViewModelRoot root) {
      if (this.DataContext != root)
        this.DataContext = root;
    }

    public void RefreshViewModel(ViewModelRouteTimetable viewModel)
    {
      // A new root is built on every call, so it never equals the current data context and is
      // always assigned.
      TimetableScheduleDaysViewModelRoot root = new TimetableScheduleDaysViewModelRoot();
      this.ResetViewModel(root);
    }

  }
}
