using System.Windows.Controls;

namespace ZalbeTec
{
    public class CustomButton : Button
    {
        /// <summary>
        /// Empty-string defaults mean the Split and ToLower calls on these values work unless the
        /// markup sets them to null.
        /// </summary>
        public CustomButton()
        {
            this.AllViews = true;
            this.CommandText = "";
            this.AdditionalParam = "";
            this.BackgroundColor = "";
            this.TextColor = "";
            this.ActiveView = "";
        }
        /// <summary>
        /// When true, ActiveView is ignored and the button is never enabled or disabled by view.
        /// </summary>
        public bool AllViews { get; set; }

        // defines the commandText that this button will use to send a command
        public string CommandText { get; set; }

        // defines additional info that this button will use to run its command
        public string AdditionalParam { get; set; }

        // defines the background color of this button
        public string BackgroundColor { get; set; }

        // defines the text color of this button
        public string TextColor { get; set; }

        // defines the active view for this button
        public string ActiveView { get; set; }
    }
}
