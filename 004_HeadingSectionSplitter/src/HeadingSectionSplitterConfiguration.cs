/*
 * Holds the two paths Compute needs: the input file it reads line by line and the directory where
 * it writes one S<n>.txt per section.
 */
using TraceLabSDK.Component.Config;
using TraceLabSDK.Types;
using System.ComponentModel;
using TraceLabSDK;
using System.IO;

namespace HeadingSectionSplitter
{
    public class HeadingSectionSplitterConfiguration 
    {
        [DisplayName("Artifacts location")]
        [Description("Location of artifacts file")]
        public FilePath Artifacts { get; set; }

        [DisplayName("Output directory")]
        [Description("Directory of output files")]
        public DirectoryPath OutputDirectory { get; set; }
    }
}
