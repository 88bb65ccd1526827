/*
 * Holds the component's settings: the input file, the output directory and the parsing strategy.
 * The two path setters reject null and check existence against the injected file system at the
 * moment of assignment. A path that disappears after being set is not caught here.
 */
using System;
using System.IO.Abstractions;
using System.Linq;
using System.ComponentModel;
using TraceLabSDK.Component.Config;
using Common;

namespace ArtifactsParser
{
    public class ArtifactsParserConfiguration : FileSystemConfiguration
    {
        private FilePath artifactsFile;
        private DirectoryPath outputDirectory;

        internal ArtifactsParserConfiguration(IFileSystem fileSystem)
            : base(fileSystem)
        {

        }
        
        [DisplayName("Artifacts location")]
        [Description("The file to parse artifacts from.")]
        public FilePath ArtifactsFile
        {
            get
            {
                return this.artifactsFile;
            }

            set
            {
                // Null is rejected before value.Absolute is read.
                if (value == null)
                {
                    throw new ArgumentNullException("Artifacts file path cannot be null.");
                }

                // File.Exists is false for a directory or a missing path, so either one is
                // refused; with a mock IFileSystem the check uses the mock's contents.
                if (!this.FileSystem.File.Exists(value.Absolute))
                {
                    throw new ArgumentException("Artifacts file path is not a file.");
                }

                this.artifactsFile = value;
            }
        }

        [DisplayName("Output directory")]
        [Description("The directory for writing artifacts as individual files.")]
        public DirectoryPath OutputDirectory
        {
            get
            {
                return this.outputDirectory;
            }

            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException("Output directory path cannot be null.");
                }

                // Directory.Exists is false for a regular file or a missing path, so only an
                // existing directory is kept.
                if (!this.FileSystem.Directory.Exists(value.Absolute))
                {
                    throw new ArgumentException("Output directory path is not a directory.");
                }

                this.outputDirectory = value;
            }
        }

        [Description("The format of the artifacts file.")]
        public ParsingStrategyType ParsingStrategy
        {
            // There is no validation here, so any enum value, List included, is accepted and only
            // checked when Compute dispatches on it.
            get;
            set;
        }
    }
}
