/*
 * Builds a name-sorted list of components from the XML descriptor files in a folder next to the
 * executable, and lets the user pick one in a grid. Each ViewModelElement reads a component's
 * name, image source name, extent and up to three pins from one file. It scales the extent up for
 * display and turns the fractional pin coordinates into pixel positions. OK stores the selected
 * row in Selected.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Xml;

namespace TalnoLor
{
   /// <summary>
   /// Interaction logic for SelectElementWindow.xaml
   /// </summary>
   public partial class SelectElementWindow : Window
   {

      public ViewModelElement Selected { get; private set; }

      public SelectElementWindow()
      {
         InitializeComponent();

         // Preselecting the first row lets OK return an element without a click.
         theDataGrid.SelectedIndex = 0;
      }

      private void ClickOK(object sender, RoutedEventArgs e)
      {
         DialogResult = true;

         Selected = ((ViewModelElement)theDataGrid.SelectedItem);

         Close();
      }
   }

   public class ViewModelElement
   {
      public ViewModelElement(string xmlPath)
      {
         XmlTextReader reader = new XmlTextReader(xmlPath);

         if (reader == null)
         {
            return;
         }

         // With a null resolver, external resources such as DTDs are not fetched.
         reader.XmlResolver = null;

         int w = 0;
         int h = 0;

         List<Point> pins = new List<Point>();

         while (reader.Read())
         {
            // Reading stops at the first closing tag, so only self-closing children of the root
            // are seen.
            if (reader.NodeType == XmlNodeType.EndElement)
            {
               break;
            }

            string id = reader.Name;

            // Nodes with no name, such as whitespace, are skipped, and so is the XML declaration.
            if ((id == null) || (id.Length == 0) || (id == "xml"))
            {
               continue;
            }

            bool hasAttributes = reader.HasAttributes;

            if (hasAttributes)
            {
               // -1 marks an unset coordinate; a pin is kept only when both x and y were read.
               Point pin = new Point(-1, -1);

               while (reader.MoveToNextAttribute())
               {
                  if (id == "component")
                  {
                     if (reader.Name == "name")
                     {
                        this.Name = reader.Value;
                     }
                  }
                  else if (id == "imagesource")
                  {
                     if (reader.Name == "name")
                     {
                        this.FileName = reader.Value;
                     }
                  }
                  else if (id == "extent")
                  {
                     if (reader.Name == "w")
                     {
                        // A non-numeric value throws, and the exception leaves this constructor.
                        w = int.Parse(reader.Value);
                     }
                     else if (reader.Name == "h")
                     {
                        h = int.Parse(reader.Value);
                     }
                  }
                  else if (id == "pin")
                  {
                     if (reader.Name == "x")
                     {
                        // The invariant culture makes "0.5" parse the same in every locale.
                        pin.X = float.Parse(reader.Value, CultureInfo.InvariantCulture);
                     }
                     else if (reader.Name == "y")
                     {
                        pin.Y = float.Parse(reader.Value, CultureInfo.InvariantCulture);
                     }
                  }
               }

               if ((pin.X != -1) && (pin.Y != -1))
               {
                  pins.Add(pin);
               }
            }
         }

         this.Width = w;
         this.Height = h;

         // enlarge to be more user-friendly.
         for (int i = 10; i <= 100; i = i + 10)
         {
            // Keeps the largest factor from 10 to 100 that stays under 1000 by 700; for example,
            // w=20, h=10 gives 800 by 400 at i=40, because i=50 reaches 1000. If even a factor of
            // 10 is too big, the raw extent remains.
            if ((w*i < 1000) && (h*i < 700))
            {
               this.Width = w*i;
               this.Height = h*i;
            }
         }

         if (pins.Count > 0)
         {
            // Each pin is a fraction of the scaled size, truncated; for example, 0.5 of 800 is
            // 400. Absent pins stay at (0,0).
            int x0 = (int)(pins[0].X * this.Width);
            int y0 = (int)(pins[0].Y * this.Height);

            this.Pin0 = new Point(x0, y0);
         }

         if (pins.Count > 1)
         {
            int x1 = (int)(pins[1].X * this.Width);
            int y1 = (int)(pins[1].Y * this.Height);

            this.Pin1 = new Point(x1, y1);
         }

         if (pins.Count > 2)
         {
            int x2 =  (int)(pins[2].X * this.Width);
            int y2  = (int)(pins[2].Y * this.Height);

            this.Pin2 = new Point(x2, y2);
         }
      }

      public Point Pin0 { get; private set; }

      public Point Pin1 { get; private set; }

      public Point Pin2 { get; private set; }

      public int Width { get; private set; }

      public int Height { get; private set; }

      public string Name { get; private set; }

      public string FileName { get; private set; }
   }

   public class ViewModelElementList : List<ViewModelElement>
   {
      static Comparison<ViewModelElement> compareElementsByName =
         delegate (ViewModelElement p1, ViewModelElement p2)
         {
            // Compares names ignoring case.
            return string.Compare(p1.Name, p2.Name, true);
         };

      public ViewModelElementList()
      {
         // One bad file ends the loop, so the files after it are skipped.
         try
         {
            string exePath = System.Reflection.Assembly.GetExecutingAssembly().Location;
            string assemblyFolder = Path.GetDirectoryName(exePath);
            assemblyFolder = assemblyFolder + @"\SymbolsXaml\TalnoLor\components";
            List<string> xmlFiles = new List<string>(Directory.EnumerateFiles(assemblyFolder));

            foreach (string theXml in xmlFiles)
            {
               ViewModelElement vme = new ViewModelElement(theXml);

               // Only elements that have both a name and an image file name are kept.
               if ((vme.Name != null) &&
                  (vme.FileName != null) & (vme.Name.Length > 0) &&
                  (vme.FileName.Length > 0))
               {
                  this.Add(vme);
               }
            }
         }
         catch
         {

         }

         // Sorting runs even after a failure, on whatever was loaded.
         this.Sort(compareElementsByName);
      }
   }
}
