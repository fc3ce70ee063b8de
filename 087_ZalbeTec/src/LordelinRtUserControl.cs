/*
 * Builds a toolbar at run time by loading a XAML file, then finds its named buttons, grids, images
 * and text blocks and stores them in fields. Clicks on the numbered buttons and the switch-server
 * button all go through Button_Click. Button_Click either starts the HMI viewer process itself or
 * passes the click to ButtonClickEvent subscribers. The host then calls ActivateButtonsBasedOnView
 * when the shown view changes, ChangeServerMode to show each server's state, and the switch-over
 * methods for that button. Every lookup needs the loaded root to be a UserControl.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using System.Windows.Media;
using System.IO;
using System.Windows.Markup;

namespace ZalbeTec
{
    public delegate void ButtonClickEventHandler(object sender, RoutedEventArgs e);

    public class LordelinRTUserControl : UserControl
    {
        /// <summary>
        /// Raised for every click that Button_Click does not handle by starting the viewer itself;
        /// sender is the clicked button.
        /// </summary>
        public event ButtonClickEventHandler ButtonClickEvent;

        /// <summary>
        /// Each field stays null when the loaded XAML has no element of that name or the element
        /// has another type.
        /// </summary>
        internal CustomButton button1;
        internal CustomButton button2;
        internal CustomButton button3;
        internal CustomButton button4;
        internal CustomButton button5;
        internal CustomButton button6;
        internal CustomButton button7;
        internal CustomButton button8;
        internal CustomButton button9;
        internal CustomButton button10;
        internal CustomButton button11;
        internal CustomButton button12;
        internal CustomButton button13;
        internal CustomButton button14;
        internal CustomButton button15;
        internal CustomButton button16;
        internal CustomButton button17;
        internal CustomButton button18;
        internal CustomButton button19;
        internal CustomButton button20;

        internal Grid topMostGrid;
        internal Grid liveModeGrid;
        internal Grid buttonGrid;
        internal Image serverImage1;
        internal Image serverImage2;
        internal TextBlock serverName1;
        internal TextBlock serverName2;
        internal TextBlock serverStatus1;
        internal TextBlock serverStatus2;
        internal CustomButton buttonSwitchServer;

        /// <summary>
        /// Reads the XAML file at xamlPath, makes the parsed tree this control's content, then
        /// binds the fields to its named elements. Any failure is caught and shown in a message
        /// box, leaving fields unbound. Failures include a missing file, a parse error or a root
        /// that is not a UserControl.
        /// </summary>
        public LordelinRTUserControl(string xamlPath)
        {
            try
            {
                using (FileStream fs = new FileStream(xamlPath, FileMode.Open, FileAccess.Read))
                {
                    // Load returns the root object of the file; InitializeComponent casts it to
                    // UserControl, so the file's root must be one.
                    this.Content = XamlReader.Load(fs);
                    InitializeComponent();
                }
            }
            catch (Exception e)
            {
                System.Windows.MessageBox.Show("Failed to load OnlineToolbar.xaml");
            }
        }

        /// <summary>
        /// Resolves each field with FindName in the namescope of the loaded root and subscribes
        /// Button_Click to each button found, so buttons absent from the XAML are skipped. Calling
        /// it again adds a second subscription.
        /// </summary>
        public void InitializeComponent()
        {
            button1 = (this.Content as UserControl).FindName("button1") as CustomButton;
            button2 = (this.Content as UserControl).FindName("button2") as CustomButton;
            button3 = (this.Content as UserControl).FindName("button3") as CustomButton;
            button4 = (this.Content as UserControl).FindName("button4") as CustomButton;
            button5 = (this.Content as UserControl).FindName("button5") as CustomButton;
            button6 = (this.Content as UserControl).FindName("button6") as CustomButton;
            button7 = (this.Content as UserControl).FindName("button7") as CustomButton;
            button8 = (this.Content as UserControl).FindName("button8") as CustomButton;
            button9 = (this.Content as UserControl).FindName("button9") as CustomButton;
            button10 = (this.Content as UserControl).FindName("button10") as CustomButton;
            button11 = (this.Content as UserControl).FindName("button11") as CustomButton;
            button12 = (this.Content as UserControl).FindName("button12") as CustomButton;
            button13 = (this.Content as UserControl).FindName("button13") as CustomButton;
            button14 = (this.Content as UserControl).FindName("button14") as CustomButton;
            button15 = (this.Content as UserControl).FindName("button15") as CustomButton;
            button16 = (this.Content as UserControl).FindName("button16") as CustomButton;
            button17 = (this.Content as UserControl).FindName("button17") as CustomButton;
            button18 = (this.Content as UserControl).FindName("button18") as CustomButton;
            button19 = (this.Content as UserControl).FindName("button19") as CustomButton;
            button20 = (this.Content as UserControl).FindName("button20") as CustomButton;
            if (button1 != null)
            {
                button1.Click += this.Button_Click;
            }

            if (button2 != null)
            {
                button2.Click += this.Button_Click;
            }

            if (button3 != null)
            {
                button3.Click += this.Button_Click;
            }

            if (button4 != null)
            {
                button4.Click += this.Button_Click;
            }

            if (button5 != null)
            {
                button5.Click += this.Button_Click;
            }

            if (button6 != null)
            {
                button6.Click += this.Button_Click;
            }

            if (button7 != null)
            {
                button7.Click += this.Button_Click;
            }

            if (button8 != null)
            {
                button8.Click += this.Button_Click;
            }

            if (button9 != null)
            {
                button9.Click += this.Button_Click;
            }

            if (button10 != null)
            {
                button10.Click += this.Button_Click;
            }

            if (button11 != null)
            {
                button11.Click += this.Button_Click;
            }

            if (button12 != null)
            {
                button12.Click += this.Button_Click;
            }

            if (button13 != null)
            {
                button13.Click += this.Button_Click;
            }

            if (button14 != null)
            {
                button14.Click += this.Button_Click;
            }

            if (button15 != null)
            {
                button15.Click += this.Button_Click;
            }

            if (button16 != null)
            {
                button16.Click += this.Button_Click;
            }

            if (button17 != null)
            {
                button17.Click += this.Button_Click;
            }

            if (button18 != null)
            {
                button18.Click += this.Button_Click;
            }

            if (button19 != null)
            {
                button19.Click += this.Button_Click;
            }

            if (button20 != null)
            {
                button20.Click += this.Button_Click;
            }

            topMostGrid = (this.Content as UserControl).FindName("topMostGrid") as Grid;
            liveModeGrid = (this.Content as UserControl).FindName("liveModeGrid") as Grid;
            buttonGrid = (this.Content as UserControl).FindName("buttonGrid") as Grid;
            serverImage1 = (this.Content as UserControl).FindName("serverImage1") as Image;
            serverImage2 = (this.Content as UserControl).FindName("serverImage2") as Image;
            serverName1 = (this.Content as UserControl).FindName("serverName1") as TextBlock;
            serverName2 = (this.Content as UserControl).FindName("serverName2") as TextBlock;
            serverStatus1 = (this.Content as UserControl).FindName("serverStatus1") as TextBlock;
            serverStatus2 = (this.Content as UserControl).FindName("serverStatus2") as TextBlock;
            buttonSwitchServer = (this.Content as UserControl).FindName("buttonSwitchServer") as CustomButton;

            if (buttonSwitchServer != null)
            {
                buttonSwitchServer.Click += this.Button_Click;
            }
        }

        /// <summary>
        /// Routes every button click. If the clicked button's AdditionalParam names the viewer
        /// executable, it starts that program directly and raises no event. Otherwise, including
        /// when sender is not a CustomButton, it forwards the click to ButtonClickEvent.
        /// </summary>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            CustomButton cb = sender as CustomButton;
            if (cb != null && cb.AdditionalParam.ToLower().Contains("etaphmiviewer.ex"))
            {
                // start a new process
                // do not use ButtonClickEvent controller right now
                string str = cb.AdditionalParam.Replace("|", "");
                // Text before the executable name is the folder and must end with a separator,
                // since it is joined directly to the name. Text after it becomes the arguments.
                // Example: "C:\Scada\NorritixHmiViewer.exe page1" gives folder "C:\Scada\" and
                // arguments "page1".
                string[] strs = str.Split(new string[] { "NorritixHmiViewer.exe" }, System.StringSplitOptions.RemoveEmptyEntries);
            
                System.Diagnostics.ProcessStartInfo startInfo = new System.Diagnostics.ProcessStartInfo(strs[0] + "NorritixHmiViewer.exe");
                startInfo.UseShellExecute = false;
                startInfo.WorkingDirectory = strs[0];
                if (strs.Length > 1)
                {
                    // Only the piece right after the executable name becomes the arguments; any
                    // further pieces are ignored.
                    startInfo.Arguments = strs[1].Trim();
                }
                System.Diagnostics.Process.Start(startInfo);
            }
            else
            {
                // Copying the delegate to a local keeps the null check and the call on the same
                // subscriber list.
                ButtonClickEventHandler handler = ButtonClickEvent;
                if (handler != null)
                {
                    handler(sender, e);
                }
            }
        }

        /// <summary>
        /// Returns the live Children collection of the Grid that is the loaded UserControl's direct
        /// content. It returns null when nothing is loaded or that content is not a Grid.
        /// </summary>
        public UIElementCollection GetAllChildControls()
        {
            if (this.Content == null)
            {
                return null;
            }

            UIElementCollection ucChildren = null;
            try
            {
                Grid LayoutRoot = (this.Content as UserControl).Content as Grid;
                if (LayoutRoot != null)
                {
                    ucChildren = LayoutRoot.Children;
                }
            }
            catch (System.Exception e)
            {
                // Reached when the loaded root is not a UserControl; the method then returns null.
                System.Windows.MessageBox.Show("Failed to iterate child controls.  Check your xaml file");
            }

            return ucChildren;
        }

        /// <summary>
        /// Enables or disables button1, button2 and onward up to button20 for the shown view,
        /// stopping at the first number with no CustomButton. Buttons with AllViews set are left
        /// alone. ActiveView holds a presentation name, optionally followed by composite names, all
        /// separated by '|'. Comparisons ignore case and surrounding spaces.
        /// </summary>
        public void ActivateButtonsBasedOnView(string presentationName, string compositeName)
        {
            for (int i = 1; i <= 20; ++i)
            {
                CustomButton button = (this.Content as UserControl).FindName("button" + i.ToString()) as CustomButton;
                if (button == null)
                {
                    return;
                }

                if (!button.AllViews)
                {
                    string str = button.ActiveView;
                    string[] presentationsToCompositesTable = str.Split(new char[1] { '|' }, StringSplitOptions.RemoveEmptyEntries);

                    // With one entry only the presentation must match: ActiveView "Main" enables
                    // the button for presentation "main" with any composite. An empty ActiveView
                    // yields no entries and leaves IsEnabled unchanged.
                    if (presentationsToCompositesTable.Length == 1)
                    {
                        button.IsEnabled = presentationsToCompositesTable[0].ToLower().Trim() == presentationName.ToLower().Trim();
                    }
                    else if (presentationsToCompositesTable.Length > 1)
                    {
                        // With more entries the button stays enabled only if the presentation
                        // matches and some later entry matches the composite; the loop stops at
                        // that match. For example, "Main|A|B" with Main and B enables it, while
                        // Main and C leaves the last comparison false and disables it.
                        bool presentationFound = presentationsToCompositesTable[0].ToLower().Trim() == presentationName.ToLower().Trim();
                        for(int j = 1; j < presentationsToCompositesTable.Length; j++)
                        {
                            bool compositeFound = presentationsToCompositesTable[j].ToLower().Trim() == compositeName.ToLower().Trim();
                            button.IsEnabled = compositeFound && presentationFound;
                            if (compositeFound && presentationFound)
                            {
                                break;
                            }
                        }

                    }
                }//if (!button.AllViews)
            }//for
        }//ActivateButtonsBasedOnView()

        /// <summary>
        /// True only when the live-mode grid was found and its Visibility is Visible; Hidden and
        /// Collapsed both count as not shown.
        /// </summary>
        public bool IsLiveModeIndicatorVisible()
        {
            if (liveModeGrid != null)
            {
                if (liveModeGrid.Visibility != Visibility.Visible)
                {
                    return false;
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// Requires buttonSwitchServer to have been found in the XAML, or this line throws.
        /// </summary>
        public void EnableSwitchOverButton(bool isEnabled)
        {
            buttonSwitchServer.IsEnabled = isEnabled;
        }

        /// <summary>
        /// Sets the status text, colors and icon for one server. serverNum 1 selects the first set
        /// of elements and any other value selects the second. serverState is compared with
        /// SERVER_STATE ordinals: only ACTIVE, WARM and COLD have their own look, and every other
        /// value, such as STARTING or DOWN, shows Offline.
        /// </summary>
        public void ChangeServerMode(int serverNum, int serverState)
        {
            string imageUriStr = "";
            TextBlock serverStatus = (serverNum == 1) ? serverStatus1 : serverStatus2;
            Image serverImage = (serverNum == 1) ? serverImage1 : serverImage2;
            if (serverState == (int)SERVER_STATE.ACTIVE)
            {
                serverStatus.Text = "Online";
                serverStatus.Foreground = new SolidColorBrush(Colors.Green);
                serverStatus.Background = new SolidColorBrush(Colors.GreenYellow);
                // Pack URIs resolve only if these bitmaps are built as resources into the ZalbeTec
                // assembly.
                imageUriStr = "pack://application:,,,/ZalbeTec;component/Resources/ServerActive.bmp";
            }
            else if (serverState == (int)SERVER_STATE.WARM)
            {
                serverStatus.Text = "Warm";
                serverStatus.Foreground = new SolidColorBrush(Colors.Orange);
                serverStatus.Background = new SolidColorBrush(Colors.Yellow);
                imageUriStr = "pack://application:,,,/ZalbeTec;component/Resources/ServerWarm.bmp";
            }
            else if (serverState == (int)SERVER_STATE.COLD)
            {
                serverStatus.Text = "Cold";
                serverStatus.Foreground = new SolidColorBrush(Colors.Blue);
                serverStatus.Background = new SolidColorBrush(Colors.LightBlue);
                imageUriStr = "pack://application:,,,/ZalbeTec;component/Resources/ServerCold.bmp";
            }
            else
            {
                serverStatus.Text = "Offline";
                serverStatus.Foreground = new SolidColorBrush(Colors.Red);
                serverStatus.Background = new SolidColorBrush(Colors.Transparent);
                imageUriStr = "pack://application:,,,/ZalbeTec;component/Resources/ServerOffline.bmp";
            }
            serverImage.Source = new BitmapImage(new Uri(imageUriStr));
        }

        /// <summary>
        /// Replaces the switch-over button's content with plain text.
        /// </summary>
        public void EditSwitchOverButton(string text)
        {
            buttonSwitchServer.Content = text;
        }
    }//class LordelinRtUserControl
}
