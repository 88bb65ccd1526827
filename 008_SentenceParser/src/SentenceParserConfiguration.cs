using TraceLabSDK;
using System.ComponentModel;
using TraceLabSDK.Component.Config;
using TraceLabSDK.Types;

namespace SentenceParser 
{
    /// <summary>
    /// Configuration for the SentenceParserComponent
    /// </summary>
	public class SentenceParserConfiguration 
    {
        /// <summary>
        /// Gets or sets the path to the artifacts file.
        /// </summary>
        /// <value>
        /// The artifacts path.
        /// </value>
        [DisplayName("Artifacts location")]
		[Description("Location of artifacts file")]
		public FilePath Artifacts { get; set; }

        /// <summary>
        /// Gets or sets the output directory path.
        /// </summary>
        /// <value>
        /// The output directory.
        /// </value>
        [DisplayName("Output directory")]
        [Description("Directory for output files")]
        public DirectoryPath OutputDirectory { get; set; }
        
    }
}
