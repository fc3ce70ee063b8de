/*
 * Converts EMF metafiles into XAML documents that show each metafile as a raster image. Main reads
 * the command-line arguments in one of two forms: a single base name with input and output
 * folders, or a tab-separated list file. For each conversion it builds the paths and passes them
 * to CreateNewXamlFromEmf. That method renders the metafile to a bitmap in a "<name>_files" folder
 * beside the output, then writes a Canvas whose single Image points at that bitmap by relative
 * path.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;
using System.Drawing;
using System.Diagnostics;
using System.Drawing.Imaging;

namespace BelsaTor
{
  class EmfToXaml
  {
    /// <summary>
    /// Every size in the output comes from the metafile's Width and Height. A 640x480 metafile
    /// gives a 640x480 bitmap, canvas, clip and image. The inputFileName and outputFileName
    /// parameters are not read here.
    /// </summary>
    private static void CreateNewXamlFromEmf(
      string xamlImageFolder,
      string inputFileName,
      string inputFilePath,
      string outputFileName,
      string outputFilePath,
      string imageFileName,
      string imageFolderPath,
      string imageFilePath)
    {
      // create xaml image folder
      Directory.CreateDirectory(xamlImageFolder);
      // load meta file
      var baseMetafile = new Metafile(inputFilePath);
      // save as png: the metafile is played onto a bitmap first, since Mono's libgdiplus draws
      // a metafile but has no encoder for one
      using (var bitmap = new Bitmap(baseMetafile.Width, baseMetafile.Height))
      {
        using (var g = Graphics.FromImage(bitmap))
          g.DrawImage(baseMetafile, 0, 0, baseMetafile.Width, baseMetafile.Height);
        // Saving needs the folder created at the top of the method, because GDI+ throws if the
        // target directory does not exist.
        bitmap.Save(imageFilePath, ImageFormat.Png);
      }
      // create new file
      StreamWriter newFile = new StreamWriter(outputFilePath, false);
      if (newFile == null)
      {
        Debug.Fail("");
        return;
      }
      // create image source
      StringBuilder newFileContent = new StringBuilder();
      newFileContent.Append("<?xml version=\"1.0\" encoding=\"utf-8\"?>\r\n");
      string canvasString = ""
        + "<Canvas "
        + "xmlns=\"http://schemas.microsoft.com/winfx/2006/xaml/presentation\" "
        + "xmlns:x=\"http://schemas.microsoft.com/winfx/2006/xaml\" "
        + "x:Name=\"Document\"";
      canvasString += " Width=\""
        + baseMetafile.Width.ToString()
        + "\" Height=\""
        + baseMetafile.Height.ToString()
        + "\"";
      // Clips the canvas to its own rectangle. For 640x480 this gives "F1 M 0, 0L 640, 0L 640,
      // 480L 0, 480L 0, 0", where F1 selects the nonzero fill rule.
      canvasString += " Clip=\"F1 M 0, 0"
        + "L " + baseMetafile.Width.ToString() + ", 0"
        + "L " + baseMetafile.Width.ToString() + ", " + baseMetafile.Height.ToString()
        + "L 0, " + baseMetafile.Height.ToString()
        + "L 0, 0\"";
      canvasString += " UseLayoutRounding=\"False\">\r\n";
      newFileContent.Append(canvasString);
      // The folder and file are joined with "/" so the Source is relative to the XAML file, for
      // example "chart_files/image0.jpg".
      string imageString = ""
        + "\t<Image x:Name=\"Image\" "
        + "Source=\"" + imageFolderPath + "/" + imageFileName + "\" "
        + "Width=\"" + baseMetafile.Width.ToString() + "\" "
        + "Height=\"" + baseMetafile.Height.ToString() + "\" "
        + "Canvas.Left =\"0\" "
        + "Canvas.Top=\"0\"" + ">\r\n";
      newFileContent.Append(imageString);
      newFileContent.Append("\t\t<Image.RenderTransform>\r\n");
      newFileContent.Append("\t\t\t<TransformGroup>\r\n");
      // The identity matrix leaves the image at its natural size and position.
      newFileContent.Append("\t\t\t\t<MatrixTransform Matrix = \"1, 0, 0, 1, 0, 0\"/>\r\n");
      newFileContent.Append("\t\t\t</TransformGroup>\r\n");
      newFileContent.Append("\t\t</Image.RenderTransform>\r\n");
      newFileContent.Append("\t</Image>\r\n");
      newFileContent.Append("</Canvas>\r\n");
      // save file
      newFile.Write(newFileContent.ToString());
      // Closing flushes the writer, so the XAML text reaches the file.
      newFile.Close();
    }

    /// <summary>
    /// The first argument must be "ETAP"; any other value exits without converting anything.
    /// </summary>
    static void Main(string[] args)
    {
      // input type
      if (args[0] != "ETAP")
      {
        return;
      }

      // name only mode: image_name
      if (args.Count() >= 2)
      {
        // Name mode takes ETAP, a base name without extension, an input folder and an output
        // folder. For "ETAP chart in out" it reads in/chart.emf and writes out/chart.xaml plus
        // out/chart_files/image0.jpg. A base name ending in ".txt" is excluded so it is not
        // mistaken for a list file.
        if ((args.Count() == 4) && (!args[1].EndsWith(".txt")))
        {
          // working folder
          var inputFileName = args[1] + ".emf";
          var inputFilePath = Path.Combine(args[2], inputFileName);
          var outputFileName = args[1] + ".xaml";
          var outputFilePath = Path.Combine(args[3], outputFileName);
          var imageFileName = "image0.jpg";
          var imageFolderPath = args[1] + "_files";
          var imageFilePath = Path.Combine(Path.Combine(args[3], imageFolderPath), imageFileName);

          var xamlImageFolder = Path.Combine(args[3], imageFolderPath);
          CreateNewXamlFromEmf(
            xamlImageFolder,
            inputFileName,
            inputFilePath,
            outputFileName,
            outputFilePath,
            imageFileName,
            imageFolderPath,
            imageFilePath);
        }

        // list mode: list.txt
        if ((args.Count() == 2) && (args[1].EndsWith(".txt")))
        {
          // In list mode, args[1] is a text file in which each line holds an input EMF path and an
          // output XAML path separated by a tab.
          var inputFile = new StreamReader(args[1]);
          if (inputFile != null)
          {
            string inputLine;
            while ((inputLine = inputFile.ReadLine()) != null)
            {
              // A line without exactly one tab splits into some other number of fields and is
              // skipped without any message.
              String[] tabs = inputLine.Split('\t', '\n');

              if (tabs.Length == 2)
              {
                // working folder
                var inputFileName = Path.GetFileName(tabs[0]);
                var inputFilePath = tabs[0];
                var outputFileName = Path.GetFileName(tabs[1]);
                var outputFilePath = tabs[1];
                var imageFileName = "image0.jpg";
                // The image folder is named after the output file without its extension and placed
                // in the output's directory, so "out/chart.xaml" yields
                // "out/chart_files/image0.jpg".
                var imageFolderPath = Path.GetFileNameWithoutExtension(tabs[1]) + "_files";
                var imageFilePath = Path.Combine(Path.Combine(Path.GetDirectoryName(tabs[1]), imageFolderPath), imageFileName);

                var xamlImageFolder = Path.Combine(Path.GetDirectoryName(tabs[1]), imageFolderPath);
                CreateNewXamlFromEmf(
                  xamlImageFolder,
                  inputFileName,
                  inputFilePath,
                  outputFileName,
                  outputFilePath,
                  imageFileName,
                  imageFolderPath,
                  imageFilePath);
              }
            }
            // The list file is closed only after every line has been converted.
            inputFile.Close();
          }
        }
      }

    }
  }
}
