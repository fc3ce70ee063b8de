/*
 * Lists the members of one train configuration in a WPF data grid and edits them. RefreshViewModel
 * records the configuration in MyTrainConfig and binds the grid to its loaded children;
 * UpdateLibrary, the row button, copy and paste all read that property. A row button sends the
 * configuration Id and the member Ordinal through the callback. UpdateLibrary copies a library
 * entry's fields into the member at a given index, but first turns away a locomotive or slug whose
 * manufacturer or model differs from members of that type already present.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace RaldeLia
{
   /// <summary>
   /// Interaction logic for ControlTrainConfigDetail.xaml
   /// </summary>
   public partial class ControlTrainConfigDetail : UserControl
   {
      public ControlTrainConfigDetail()
      {
         InitializeComponent();
      }

      public ViewModelTrainConfig MyTrainConfig { get; private set; }

      public void SetCallback(EditorTrack.EditorTrackCallback callback)
      {
         m_callback = callback;
      }

      public void RefreshViewModel(ViewModelTrainConfig viewModel)
      {
         MyTrainConfig = viewModel;
         if (viewModel == null)
         {
            TrainConfigMembers.DataContext = null;
         }
         else
         {
            viewModel.ForceLoadChildren();
            TrainConfigMembers.DataContext = viewModel.Children;
         }
      }

      public void UpdateLibrary(int memberIndex, ViewModelTrainConfigMember newLibEntry)
      {
         // The cast gives null when that child is not a ViewModelTrainConfigMember.
         var entry = MyTrainConfig.Children[memberIndex] as ViewModelTrainConfigMember;
         if (newLibEntry.Type == TrainConfigMember.MemberType.Locomotive.ToString() ||
             newLibEntry.Type == TrainConfigMember.MemberType.Slugs.ToString())
         {
            // The match is checked when the slot does not already hold this type, or when more
            // than one member has it. Example: replacing the only locomotive with another
            // locomotive gives a count of 1 and equal types, so no check is made.
            if ((entry == null || entry.Type != newLibEntry.Type ||
                 MyTrainConfig.GetNumOfChildrenOfSameType(newLibEntry.Type) > 1) &&
                !IsConfigMemberOfSameManufactureAndModel(newLibEntry))
            {
               MessageBox.Show(newLibEntry.Type + " must be same manufacture and same model.",
                  newLibEntry.Type + " Error",
                  MessageBoxButton.OK,
                  MessageBoxImage.Hand,
                  MessageBoxResult.OK);
               // After rejection the member at that index is removed from the model, and the
               // parent's children are reloaded so the grid shows the removal.
               entry.DeleteModel(entry.Parent);
               ((ViewModelTrainConfig)entry.Parent).ForceLoadChildren();
               return;
            }
         }

         if (entry != null)
         {
            entry.Type = newLibEntry.Type;
            entry.Manufacturer = newLibEntry.Manufacturer;
            entry.Model = newLibEntry.Model;
            entry.Length = newLibEntry.Length;
            entry.LibFullStgPath = newLibEntry.LibFullStgPath;

            // A quantity of 0 becomes 1, so a newly filled member counts at least once; any other
            // quantity is kept.
            if (entry.Quantity == 0)
            {
               entry.Quantity = 1;
            }

            entry.LoadLimit = newLibEntry.LoadLimit;
            entry.LightWeight = newLibEntry.LightWeight;
            entry.PercentLoaded = newLibEntry.PercentLoaded;
         }
      }

      private void Button_Click(object sender, RoutedEventArgs e)
      {
         var control = sender as Control;

         var entry = control.DataContext as ViewModelTrainConfigMember;

         if (entry != null)
         {
            // Identifies the member by configuration Id and Ordinal, both passed as strings
            // through OnCommand2.
            m_callback.OnCommand2(TrainConfigEditor.cmdRequestSelectLibrary,
               this.MyTrainConfig.Id.ToString(),
               entry.Ordinal.ToString());
         }
      }

      internal void CopyClipboard()
      {
         // The two columns are normally collapsed. A data grid copies only visible columns, so
         // they are shown for the copy and collapsed again afterwards.
         LoadLimitColumn.Visibility = Visibility.Visible;
         LightWeightColumn.Visibility = Visibility.Visible;
         ApplicationCommands.Copy.Execute(null, TrainConfigMembers);
         LoadLimitColumn.Visibility = Visibility.Collapsed;
         LightWeightColumn.Visibility = Visibility.Collapsed;
      }

      internal void PasteClipboard()
      {
         this.MyTrainConfig.PasteMembers();
      }

      internal Boolean CanPasteClipboard()
      {
         if (MyTrainConfig == null)
            return false;

         return MyTrainConfig.CanPasteMembers();
      }

      private void TrainConfigMembers_KeyDown(object sender, KeyEventArgs e)
      {
         // The bitwise test passes while Control is held, even with other modifier keys down.
         if (e.Key == Key.V && (Keyboard.Modifiers & ModifierKeys.Control) == ModifierKeys.Control)
         {
            //   pasted, go handle it
            this.PasteClipboard();
         }
      }

      /// <summary>
      /// Returns false when any existing member of the same type differs in manufacturer or model.
      /// Example: a locomotive of maker A, model X is present and the new one is A, model Y, so the
      /// result is false.
      /// </summary>
      private bool IsConfigMemberOfSameManufactureAndModel(ViewModelTrainConfigMember newEntry)
      {
         var numConfigType =
            this.MyTrainConfig.GetNumOfChildrenOfSameType(newEntry.Type);

         // A count of 0 passes without comparing anything.
         if (numConfigType == 0)
            return true;

         foreach (ViewModelTrainConfigMember child in MyTrainConfig.Children)
         {
            if (child.Type == newEntry.Type)
            {
               if (child.Manufacturer != newEntry.Manufacturer ||
                  (child.Manufacturer == newEntry.Manufacturer &&
                   child.Model != newEntry.Model))
               {
                  return false;
               }
            }
         }
         return true;
      }
      
      /// <summary>
      /// Commits the whole row as soon as a cell edit ends, so the change reaches the member view
      /// model at once. CommitEdit raises this event again, and the flag stops that nested call
      /// from committing a second time.
      /// </summary>
      private void TrainConfigMembers_CellEditEnding(object sender, DataGridCellEditEndingEventArgs e)
      {
         if (!isManualEditCommit)
         {
            isManualEditCommit = true;
            var dataGrid = (DataGrid)sender;
            dataGrid.CommitEdit(DataGridEditingUnit.Row, true);
            isManualEditCommit = false;
         }
      }

      EditorTrack.EditorTrackCallback m_callback;
      bool isManualEditCommit;
   }
}
