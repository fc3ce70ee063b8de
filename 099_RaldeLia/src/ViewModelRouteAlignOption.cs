using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using RaldeLia;

namespace RaldeLia
{
    // needed as a byvalue helper class for Collections
    // data object instantiated by the Dialog to show the user options
    public class ViewModelRouteAlignOption
    {
        // instantiated with default values
        public ViewModelRouteAlignOption()
        {
            Align = true;
            Hide = true;
            // Spacing is an index into SpacingOptions; 2 selects "Medium".
            Spacing = 2;    // Medium
        }

        public bool Align { get; set; }
        public bool Hide { get; set; }
        public int Spacing { get; set; }
    }

    // collection class needed only for binding within the dialog making a selection
    public class SpacingOptions : ObservableCollection<string>
    {
        // At present it is not advantageous to read current spacing setting from a database.
        //  This could be revisited if required
        public SpacingOptions()
        {
            // Order matters: each entry's position is its Spacing value, from 0 for "Very Tight"
            // to 4 for "Very Loose".
            this.Add("Very Tight");
            this.Add("Tight");
            this.Add("Medium");
            this.Add("Loose");
            this.Add("Very Loose");
        }
    }
}
