/*
 * Reads an artifacts text file, splits its lines into items with one of three parsers chosen in
 * the configuration, and outputs each item as a numbered artifact. Compute resolves the input file
 * and the output directory, passes the lines to GetItems, and for each returned item adds a
 * TLArtifact and writes a matching text file. It then stores the whole collection in the workspace
 * under "outputName". GetItems only picks the parser; the heading, bullet and sentence components
 * do the splitting, using this component's logger.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.Collections.Generic;
using BulletsParser;
using HeadingSectionSplitter;
using SentenceParser;
using TraceLabSDK;
using TraceLabSDK.Component.Config;
using TraceLabSDK.Types;

namespace CombinedPolicyParser
{
	/// <summary>
	/// Selects the branch taken in GetItems; a value outside these three makes GetItems throw a
	/// ComponentException.
	/// </summary>
	public enum ParseOptions
    {
        HeadingAndSection,
        Sentence,
        BulletedList
    }

    public class CombinedPolicyParserConfiguration
    {
        [DisplayName("Parse by")]
        [Description("Choose among 3 parsing options")]
        public ParseOptions ParseOptions { get; set; }

        [DisplayName("Artifacts location")]
        [Description("Location of artifacts file")]
        public FilePath Artifacts { get; set; }

        /// <summary>
        /// Only the bulleted-list option reads this, along with the two bullet levels below; the
        /// other options ignore it.
        /// </summary>
        [DisplayName("Delimiter")]
        [Description("Set delimiter between number/bullet and text. e.g. '.' or ','")]
        public string Delimiter { get; set; }

		[DisplayName("Level 1 bullet format")]
		[Description("Set level 1 bulleting format as 'numbers', 'letters', or 'roman numerals'")]
		public BulletType BulletTypeLevel1 { get; set; }

		[DisplayName("Level 2 bullet format")]
        [Description("Set level 2 bulleting format as 'numbers', 'letters', or 'roman numerals'")]
        public BulletType BulletTypeLevel2 { get; set; }

        [DisplayName("Output Directory")]
        [Description("Directory for output files")]
        public DirectoryPath OutputDirectory { get; set; }
    }

    [Component(Name = "Combined Policy Parser",
     Description = "Parse by heading/paragraph; parse by sentence; parse by bullets",
     Author = "Alex Example",
     Version = "1.0",
     ConfigurationType = typeof(CombinedPolicyParserConfiguration))]

    [IOSpec(IOSpecType.Output, "outputName", typeof(TLArtifactsCollection))]

    public class CombinedPolicyParserComponent : BaseComponent
    {
        /// <summary>
        /// Hides the base property; the getter casts with "as", so it yields null if the base holds
        /// a different configuration type.
        /// </summary>
        public new CombinedPolicyParserConfiguration Configuration 
        {
            get { return base.Configuration as CombinedPolicyParserConfiguration; }
            set { base.Configuration = value; }
        }

        public CombinedPolicyParserComponent(ComponentLogger log) : base(log)
        {
            Configuration = new CombinedPolicyParserConfiguration();
        }

		public override void Compute()
        {
            // Counts from 1 and serves as both artifact id and file suffix, e.g. the third item
            // gets id "3" and file S3.txt.
            var i = 0;
            var outputArtifacts = new TLArtifactsCollection();
			string input = Configuration.Artifacts.Absolute;
            string directory = Configuration.OutputDirectory.Absolute;

            foreach (var item in GetItems(File.ReadLines(input)))
            {
                i++;
                
                outputArtifacts.Add(new TLArtifact(Convert.ToString(i), item));
                // Files from an earlier run with the same number are overwritten.
                var path = directory + "\\" + "S" + i + ".txt";
                File.WriteAllText(path, item);
            }
            // Runs only after every item is written, so an exception inside the loop leaves
            // nothing stored.
            Workspace.Store("outputName", outputArtifacts);
        }

        private IEnumerable<string> GetItems(IEnumerable<string> lines)
        {
            switch (Configuration.ParseOptions)
            {
                case ParseOptions.HeadingAndSection:
                    var heading_component = new HeadingSectionSplitterComponent(Logger);
                    return heading_component.GetItems(lines);
                
				case ParseOptions.BulletedList:
                    var bullet_component = new BulletsParserComponent(Logger);
					return bullet_component.GetItems(lines, Configuration.BulletTypeLevel1, Configuration.BulletTypeLevel2, Configuration.Delimiter);
                
                case ParseOptions.Sentence:
                    var sentence_component = new SentenceParserComponent(Logger);
                    return sentence_component.GetItems(lines);

                default:
                    throw new ComponentException("Invalid parse option given.");
            }
        }
    }
}
