using System.Collections.Generic;
using System.ComponentModel;
using System.IO.Abstractions;
using System.Linq;
using TraceLabSDK;
using TraceLabSDK.Component.Config;
using TraceLabSDK.Types;

namespace SentenceParser
{
    /// <summary>
    /// Component that processes given artifact and splits its text by sentences and stores this result in a new collection.
    /// </summary>
    [TraceLabSDK.Component(
        Name = "Sentence Parser",
        Description = "Splits text by sentences (separated by periods)",
        Author = "Alex Example, Sam Sample",
        Version = "1.0",
        ConfigurationType = typeof(SentenceParserConfiguration)
        )]
    [IOSpec(IOSpecType.Output, "outputName", typeof(TLArtifactsCollection))]
    public class SentenceParserComponent : BaseComponent
    {
        
        /// <summary>
        /// Abstract FileSystem to enable isolated component testing. 
        /// </summary>
        private readonly IFileSystem fileSystem;

        public SentenceParserComponent(ComponentLogger logger) : this(logger, new FileSystem())
        {
        }

        /// <summary>
        /// This overload lets tests supply an in-memory file system; the public constructor uses
        /// the real disk.
        /// </summary>
        internal SentenceParserComponent(ComponentLogger logger, IFileSystem fileSystem) : base(logger)
        {
            this.fileSystem = fileSystem;
            // A default configuration keeps the Configuration getter from returning null before
            // the framework assigns one.
            Configuration = new SentenceParserConfiguration();
        }

        /// <summary>
        /// Gets or sets the configuration.
        /// </summary>
        /// <value>
        /// The strongly typed configuration object.
        /// </value>
        public new SentenceParserConfiguration Configuration 
        { 
            // The as cast yields null if the base configuration is any other type.
            get { return base.Configuration as SentenceParserConfiguration; }
            set { base.Configuration = value; }
        }

        /// <summary>
        /// Runs the component. Called when executing the experiment.
        /// </summary>
        public override void Compute()
        {
            string artifactLocation = Configuration.Artifacts.Absolute;
            if (!fileSystem.File.Exists(artifactLocation))
            {
                throw new ComponentException("File path does not exist.");
            }

            // Both paths are checked before any reading or writing, so a bad output folder fails
            // without storing a partial collection.
            string outputDirectory = Configuration.OutputDirectory.Absolute;
            if (!fileSystem.Directory.Exists(outputDirectory))
            {
                throw new ComponentException("Directory path does not exist.");
            }

            // Every period splits, so "3.5 kg." gives "3", "5 kg" and an empty trailing item.
            // Blank pieces are dropped below before numbering, so identifiers run 1, 2, 3 with no
            // gaps.
            string[] sentences = fileSystem.File.ReadAllText(artifactLocation).Split('.');

            TLArtifactsCollection outputNameCollection = new TLArtifactsCollection();

            // Creates an identifier and new artifact instance for each valid sentence and
            // adds it to the collection.
            sentences.Where(sentence => !string.IsNullOrWhiteSpace(sentence))
                .Select(sentence => sentence.Trim() + ".")
                .Select((sentence, i) => new TLArtifact((i + 1).ToString(), sentence))
                .ToList().ForEach(outputNameCollection.Add);

            // Storing output in outputName
            Workspace.Store("outputName", outputNameCollection);

            // Creates an output path with names in the form "S123.txt" for each Artifact in
            // the collection and writes their singular text content to the path.
            outputNameCollection.Values.Select(artifact => string.Format("S{0}.txt", artifact.Id))
                .Select(filename => fileSystem.Path.Combine(outputDirectory, filename))
                .Zip(outputNameCollection.Values, (path, artifact) => new { Path = path, Text = artifact.Text })
                .ToList().ForEach(tuple => fileSystem.File.WriteAllText(tuple.Path, tuple.Text));
        }
        
        /// <summary>
        /// Splits the given lines into items separated by periods.
        /// </summary>
        /// <param name="lines">The lines - text to split.</param>
        public IEnumerable<string> GetItems(IEnumerable<string> lines)
        {
            List<string> result = new List<string>();
            // Seeding one empty item gives the first character a slot to append to, so n periods
            // always yield n + 1 items; empty items are kept here, unlike in Compute.
            result.Add(string.Empty);
            foreach (string line in lines)
            {
                for (int i = 0; i < line.Length; i++)
                {
                    if (line[i] == '.')
                    {
                        result.Add(string.Empty);
                    }
                    else
                    {
                        // Text is appended to the latest item, and lines are not joined by any
                        // separator, so "ab" followed by "c.d" gives "abc" and "d".
                        result[result.Count - 1] += line[i].ToString();
                    }
                }
            }

            return result;
        }
    }
}
