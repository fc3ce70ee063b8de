/*
 * A WPF user control wraps an inner button and shows one of three pin images according to its
 * enabled and checked flags. Clicks on the inner button are forwarded to the overridable OnClick
 * hook. Images are refreshed only when IsButtonEnabled is set, so IsChecked should be assigned
 * first.
 */
using System.Windows;
using System.Windows.Controls;


namespace ZalbeTec
{
    /// <summary>
    /// Interaction logic for LordelinRTToggleButton.xaml
    /// </summary>
    public partial class LordelinRTToggleButton : UserControl
    {

        bool isButtonEnabled;
        bool isChecked;

        public LordelinRTToggleButton() {

            InitializeComponent();
        }

        private void interanlButton_Click(object sender, RoutedEventArgs e) {

            this.OnClick();
        }

        private void interanlButton_Checked(object sender, RoutedEventArgs e) {
        }

        /// <summary>
        /// Empty here, so clicks have no effect unless a subclass overrides it.
        /// </summary>
        protected virtual void OnClick() {
        }

        public bool IsButtonEnabled {
            get {
                return isButtonEnabled;
            }
            set {
                isButtonEnabled = value;
                interanlButton.IsEnabled = isButtonEnabled;

                // Exactly one image ends up visible: enabled and checked shows pinPNG, enabled and
                // unchecked shows unpinPNG, and disabled shows disablePinPNG whatever the checked
                // flag.
                if (isButtonEnabled) {
                    if (isChecked) {
                        unpinPNG.Visibility = Visibility.Collapsed;
                        pinPNG.Visibility = Visibility.Visible;
                    }
                    else {
                        unpinPNG.Visibility = Visibility.Visible;
                        pinPNG.Visibility = Visibility.Collapsed;
                    }
                    disablePinPNG.Visibility = Visibility.Collapsed;
                }
                else {
                    unpinPNG.Visibility = Visibility.Collapsed;
                    pinPNG.Visibility = Visibility.Collapsed;
                    disablePinPNG.Visibility = Visibility.Visible;
                }
            }
        }

        public bool IsChecked {
            get {
                return isChecked;
            }
            set {
                // Only stores the flag; the images keep their old state until IsButtonEnabled is
                // next set.
                isChecked = value;
            }
        }


    }
}
