/*
 * Reads the configured text file, splits it into artifacts with the chosen parsing strategy,
 * stores the collection in the workspace under "Artifacts", and writes each artifact's text to its
 * own file in the output directory. All file access goes through the IFileSystem held by the
 * configuration, so the internal constructor can be given a substitute. Compute expects
 * ArtifactsFile and OutputDirectory to have been assigned first, since their setters are what
 * check that the paths exist.
 */
using System;
using System.IO.Abstractions;
using System.Collections.Generic;
using System.Linq;
using TraceLabSDK;
using TraceLabSDK.Types;

namespace ArtifactsParser
{
    [Component(Name = "Policy Parser", Description = "Parses artifacts from a file based on a specified strategy.", Author = "Jane Doe, John Roe", Version = "1.0")]
    [IOSpec(IOSpecType.Output, "Artifacts", typeof(TLArtifactsCollection))]
    public class ArtifactsParserComponent : BaseComponent
    {
        public ArtifactsParserComponent(ComponentLogger logger)
            : this(logger, new FileSystem())
        {

        }

        internal ArtifactsParserComponent(ComponentLogger logger, IFileSystem fileSystem)
            : base(logger)
        {
            // The configuration owns the file system, and Compute reads and writes only through
            // Configuration.FileSystem.
            this.Configuration = new ArtifactsParserConfiguration(fileSystem);
        }

        public new ArtifactsParserConfiguration Configuration
        {
            // The `as` cast yields null if base.Configuration was set to some other configuration
            // type.
            get { return base.Configuration as ArtifactsParserConfiguration; }
            set { base.Configuration = value; }
        }

        public override void Compute()
        {
            // Read file
            string artifactsFile = Configuration.ArtifactsFile.Absolute;
            string text = Configuration.FileSystem.File.ReadAllText(artifactsFile);

            // Parse artifacts
            TLArtifactsCollection artifacts = GetArtifacts(text);
            this.Workspace.Store("Artifacts", artifacts);

            // Export artifacts
            string outputDirectory = Configuration.OutputDirectory.Absolute;
            IEnumerable<string> data = artifacts.Select(artifact => artifact.Value.Text);
            // Each artifact gets a path built from its Id; for example, directory "/out" and Id
            // "3" give "/out/S3.txt". Zip pairs the n-th path with the n-th text, and artifacts
            // sharing an Id write to one path, with the later write winning.
            IEnumerable<string> files = artifacts.Select(artifact => string.Format("{0}/S{1}.txt", outputDirectory, artifact.Value.Id));
            files.Zip(data, Tuple.Create)
                 .ToList()
                 .ForEach(tuple => Configuration.FileSystem.File.WriteAllText(tuple.Item1, tuple.Item2));
        }

        private TLArtifactsCollection GetArtifacts(string text)
        {
            // Only Sentences has a parser; List is a valid enum value but reaches default and
            // throws ComponentException.
            switch (Configuration.ParsingStrategy)
            {
                case ParsingStrategyType.Sentences:
                    return new Sentences.ParsingStrategy().GetArtifacts(text);
                default:
                    throw new ComponentException("Invalid parsing policy given.");
            }
        }
    }
}
