/*
 * Implements a file-name preprocessor that reduces a backslash-separated path to its bare file
 * name.
 */
using System;
using System.Windows.Forms;
using System.IO;

using Syncfusion.Windows.Forms.Tools;
using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Compression;
using Syncfusion.Compression.Zip;



using ETSyncFilter;

namespace QuameVo
{
    class FileNamePreprocessorRemovePath : IFileNamePreprocessor
    {
        public FileNamePreprocessorRemovePath()
        {
        }

        public string PreprocessName(string fullName)
        {
            int idx = fullName.LastIndexOf('\\');
            // Only a backslash after the first character triggers stripping: C:\dir\a.txt gives
            // a.txt, while \a.txt and a.txt come back unchanged.
            if (0 < idx)
                return Path.GetFileName(fullName);
            else
                return fullName;
        }
    }
}
