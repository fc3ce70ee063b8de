/*
 * User control for assigning trains. A single shared routed command is dispatched to
 * TrainAssignList actions, and the command parameter's text chooses which action runs. SetCallback
 * stores the callback, hands it to the list, and registers the command binding on the parent
 * window; before that call this control handles no commands. SelectionChanged clears the list's
 * view model and reloads the configs available from the given root.
 */
using System.Windows;
using System.Windows.Controls;

namespace RaldeLia
{
    /// <summary>
    /// Interaction logic for editortrainassign.xaml
    /// </summary>
    public partial class TrainAssignEditor : UserControl
    {
        /// <summary>
        /// The command parameter text is compared against these keys to choose an action.
        /// </summary>
        private class Commands
        {
            public const string Grouping = "Command_Grouping";
            public const string Expand = "Command_Expand";
            public const string Collapse = "Command_Collapse";
            public const string Copy = "Command_CopyAssign";
            public const string Paste = "Command_PasteAssign";
        }

        /// <summary>
        /// One static command serves every action, so the parameter alone tells the actions apart.
        /// </summary>
        public static System.Windows.Input.RoutedUICommand
            CommandGeneric = new System.Windows.Input.RoutedUICommand();

        public EditorTrack.EditorTrackCallback m_callback;

        public TrainAssignEditor()
        {
            InitializeComponent();
        }

        public void SetCallback(Window parent, EditorTrack.EditorTrackCallback callback)
        {
            m_callback = callback;
            TrainAssignList.SetCallback(callback);

            System.Windows.Input.CommandBinding binding =
                new System.Windows.Input.CommandBinding(CommandGeneric);
            binding.Executed += GenericCommand_Executed;
            binding.CanExecute += GenericCommand_CanExecute;
            // The binding is attached to the parent window, so this command raised anywhere in
            // that window is handled here. Calling SetCallback again adds a second binding.
            parent.CommandBindings.Add(binding);
        }

        private void GenericCommand_Executed(object sender, System.Windows.Input.ExecutedRoutedEventArgs e)
        {
            // A parameter whose text matches no key is ignored.
            string key = e.Parameter.ToString();
            switch (key)
            {
                case Commands.Grouping: TrainAssignList.ToggleGrouping(); break;
                case Commands.Expand: TrainAssignList.ExpandGrouping(); break;
                case Commands.Collapse: TrainAssignList.CollapseGrouping(); break;
                case Commands.Copy: TrainAssignList.CopyClipboard(); break;
                case Commands.Paste: TrainAssignList.PasteClipboard(); break;
            }
        }

        private void GenericCommand_CanExecute(object sender, System.Windows.Input.CanExecuteRoutedEventArgs e)
        {
            // Unknown keys leave status false, which disables the command. Grouping is always
            // enabled, while the other actions ask the list.
            bool status = false;

            string key = e.Parameter.ToString();
            switch (key)
            {
                case Commands.Grouping: status = true; break;
                case Commands.Expand: status = TrainAssignList.CanExpand(); break;
                case Commands.Collapse: status = TrainAssignList.CanCollapse(); break;
                case Commands.Copy: status = TrainAssignList.CanCopyClipboard(); break;
                case Commands.Paste: status = TrainAssignList.CanPasteClipboard(); break;
            }

            e.CanExecute = status;
        }

        public void SelectionChanged(ViewModelTrainConfigRoot configRoot)
        {
            // A fresh empty root replaces the previous assignments before the configs for the new
            // selection are loaded.
            TrainAssignList.ResetViewModel(new ViewModelTrainAssignRoot());
            TrainAssignList.UpdateAvailableConfigs(configRoot);
        }
    }
}
