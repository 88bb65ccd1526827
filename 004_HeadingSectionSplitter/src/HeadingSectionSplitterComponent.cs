/*
 * Splits a text file into sections that each start at a short heading line. Compute reads every
 * line of the configured file and passes them to GetItems for grouping. It numbers each section
 * from 1, adds it as an artifact with that number as its id, writes it to S<n>.txt, and stores the
 * collection under "outputName".
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.IO.Abstractions;
using TraceLabSDK;
using TraceLabSDK.Component.Config;
using TraceLabSDK.Types;

namespace HeadingSectionSplitter
{
    [Component(Name = "Heading Section Splitter", Description = "Split text into heading + content. Heading is a line within a specific length range. Content can be paragraph.", Author = "Alex Sample", Version = "1.0", ConfigurationType = typeof(HeadingSectionSplitterConfiguration))]
    [IOSpec(IOSpecType.Output, "outputName", typeof(TLArtifactsCollection))]

    public class HeadingSectionSplitterComponent : BaseComponent
    {
        /// <summary>
        /// Every read and write in Compute goes through this, so the internal constructor can
        /// supply another IFileSystem.
        /// </summary>
        IFileSystem fileSystem;

        public HeadingSectionSplitterComponent(ComponentLogger log) : base(log)
        {
            this.fileSystem = new FileSystem();
            Configuration = new HeadingSectionSplitterConfiguration();
        }

        internal HeadingSectionSplitterComponent(ComponentLogger logger, IFileSystem fileSystem) : base(logger)
        {
            this.fileSystem = fileSystem;
            Configuration = new HeadingSectionSplitterConfiguration();
        }



        public new HeadingSectionSplitterConfiguration Configuration
        {
            // Yields null if the base configuration holds an object of another type.
            get { return base.Configuration as HeadingSectionSplitterConfiguration; }
            set { base.Configuration = value; }
        }

        public override void Compute()
        {
            int counter = 0;
            TLArtifactsCollection outputArtifact = new TLArtifactsCollection();
            string pathArtifact = Configuration.Artifacts.Absolute;
            string directory = Configuration.OutputDirectory.Absolute;

            foreach (var item in GetItems(fileSystem.File.ReadAllLines(pathArtifact)))
            {
                counter += 1;
                
                outputArtifact.Add(new TLArtifact(Convert.ToString(counter), item));
                // Ids and file names share the 1-based counter, so artifact "3" matches S3.txt.
                string path = directory + "\\S" + counter + ".txt";
                fileSystem.File.WriteAllText(path, item);
            }
            

            Workspace.Store("outputName", outputArtifact);
        }

        public IEnumerable<string> GetItems(IEnumerable<string> lines)
        {
            // Both bounds are exclusive, so headings are 5 to 24 characters long: "Intro" is a
            // heading, while "Note" and any 25-character line are content.
            int MAX_LENGTH = 25;
            int MIN_LENGTH = 4;
            int counter = 0;
            string item = "";
            List<string> newLines = new List<string>() { };

            foreach(var line in lines)
            {
                if(line.Length < MAX_LENGTH && line.Length > MIN_LENGTH)
                {
                    // The first heading must not flush the text gathered before it, so lines
                    // before any heading stay in the first item, ahead of the heading, unless they
                    // are all blank.
                    if (counter > 0)
                    {
                        newLines.Add(item);
                    }
                    // From the second heading on, each item starts empty.
                    item = counter > 0 || string.IsNullOrWhiteSpace(item) ? "" : item + "\n";
                    item += line;
                    counter += 1;
                }
                else
                {
                    // Content lines are prefixed with a newline, so text before any heading begins
                    // with "\n".
                    item += "\n" + line;

                }
            }
            // The last item is always added, so empty input yields one empty string.
            newLines.Add(item);

            return newLines;
        }


        
    }
}
