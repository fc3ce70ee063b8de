/*
 * A dialog for choosing an RGB color: three sliders build a SolidColorBrush that fills the preview
 * rectangle and becomes SelectedBrush on the ViewModelColor that MainGrid's DataContext is cast
 * to. Clicking a swatch rectangle copies its color onto the sliders, which then update the brush.
 * The constructor seeds the sliders from the caller's brush, and OK sets DialogResult to true.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;

namespace TalnoLor
{
   /// <summary>
   /// Interaction logic for ColorWindow.xaml
   /// </summary>
   public partial class ColorWindow : Window
   {
      public ColorWindow(SolidColorBrush currentBrush)
      {
         InitializeComponent();
         // With a null brush the sliders keep their initial values and the view model keeps its
         // default brush.
         if (currentBrush != null)
         {
            // Each assignment raises Slider_ValueChanged, so the preview follows the passed color.
            sliderR.Value = currentBrush.Color.R;
            sliderG.Value = currentBrush.Color.G;
            sliderB.Value = currentBrush.Color.B;
            
            (MainGrid.DataContext as ViewModelColor).SelectedBrush = currentBrush;
         }
      }

      private void ClickOK(
         object sender, 
         RoutedEventArgs e)
      {
         DialogResult = true;

         Close();
      }

      private void Slider_ValueChanged(
         object sender, 
         RoutedPropertyChangedEventArgs<double> e)
      {
         // The slider values are truncated to bytes.
         SolidColorBrush brush = new SolidColorBrush(Color.FromRgb((byte)sliderR.Value, (byte)sliderG.Value, (byte)sliderB.Value));

         colorPreview.Fill = brush;

         (MainGrid.DataContext as ViewModelColor).SelectedBrush = brush;
      }

      private void Rectangle_MouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
      {
         Rectangle r = sender as Rectangle;
         SolidColorBrush scb = r.Fill as SolidColorBrush;

         // Each slider change raises Slider_ValueChanged, so the preview is rebuilt after every
         // channel is set.
         sliderR.Value = scb.Color.R;
         sliderG.Value = scb.Color.G;
         sliderB.Value = scb.Color.B;
      }

   }

   public class ViewModelColor
   {
      public ViewModelColor()
      {
         SelectedBrush = Brushes.Black;
      }

      public SolidColorBrush SelectedBrush { get; set; }
   }
}
