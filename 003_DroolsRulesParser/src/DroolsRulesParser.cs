using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using TraceLabSDK;
using TraceLabSDK.Component.Config;
using TraceLabSDK.Types;
using System.Text.RegularExpressions;
using System.ComponentModel;

namespace DroolsRulesParser
{
    [Component(Name = "Drools Rules Parser",
            Description = "Parse a .drl into individual rule items",
            Author = "Jane Example",
            Version = "1.0",
            ConfigurationType = typeof(DroolsRulesParserConfiguration))]
    [IOSpec(IOSpecType.Output, "outputName", typeof(TLArtifactsCollection))]
    public class DroolsRulesParserComponent : BaseComponent
    {
        public DroolsRulesParserComponent(ComponentLogger log)
            : base(log)
        {
            Configuration = new DroolsRulesParserConfiguration();
        }
        public new DroolsRulesParserConfiguration Configuration
        {
            get { return base.Configuration as DroolsRulesParserConfiguration; }
            set { base.Configuration = value; }
        }

        public override void Compute()
        {
            int id = 0;
            //Create the collection of artifacts(list of <id,artifact>).
            TLArtifactsCollection artifactsCollection = new TLArtifactsCollection();
            //Read the component user input from the configuration
            string artifactsFile = Configuration.Artifacts.Absolute;
            string outputDir = Configuration.OutputDirectory.Absolute;

            // ReadLines streams the file lazily, so it stays open until GetItems finishes
            // enumerating it.
            var artifactsContent = GetItems(File.ReadLines(artifactsFile));

            foreach (string artifact in artifactsContent)
            {
                //add every rule as new artifact
                id = id + 1;
                // Ids start at 1 and follow the order of rules in the file, matching the RuleN.txt
                // file names below.
                artifactsCollection.Add(new TLArtifact(Convert.ToString(id), artifact));

                // The path is joined with a backslash, so it assumes a Windows path layout; an
                // existing file with the same name is overwritten.
                string writePath = outputDir + @"\Rule" + id + ".txt";
                File.WriteAllText(writePath, artifact);

            }

            // Stored under the name declared in the IOSpec attribute on this class; the two must
            // stay equal.
            Workspace.Store("outputName", artifactsCollection);

        }

        public IEnumerable<string> GetItems(IEnumerable<string> lines)
        {
            //to store all rule names
            List<string> rulenames = new List<string>() { };

            //to store rules objects
            List<DroolsRule> rules = new List<DroolsRule>() { };

            //to store rawContent lines temp
            List<string> rawContentLines = new List<string>() { };//store raw content 1st

            //to store component output, string representation of rule objects in DroolsRule class
            List<string> output = new List<string>() { };

            int counter = 0;

            foreach (string line in lines)
            {
                // The greedy group takes everything between the first and last quote on the line,
                // so a line with more quoted text after the name yields a longer name; a line with
                // two "rule" headers starts two rules.
                Regex re = new Regex("rule \"(.*)\"", RegexOptions.Compiled);
                foreach (Match m in re.Matches(line))
                {

                    // The previous rule's content is only known once the next header appears, so
                    // it is attached here; the first match has no previous rule, hence the counter
                    // check.
                    if (counter > 0)
                    {
                        //keep adding the last found raw content lines to the rule object's rawContent
                        rules[rules.Count - 1].AddContent(rawContentLines);
                    }

                    //store the rule object's name
                    string ruleName = m.Groups[1].Value;
                    Console.WriteLine("match:" + ruleName);

                    //store rule with name;
                    rulenames.Add(ruleName);

                    //instatiate object rule with name
                    rules.Add(new DroolsRule(name: ruleName));

                    //found another rule, save content into a new rawContentLine, rule object points at the previous rawContentLine
                    rawContentLines = new List<string>() { };
                    counter++;

                }


                // Runs after any match on this line, so the line holding a rule header becomes the
                // first raw line of that new rule; lines before the first header are collected but
                // never assigned to any rule.
                rawContentLines.Add(line);//keep adding each line to the current rule's raw content
            }

            if (rules.Count > 0)
            {
                // The loop ends without a following header, so the last rule's lines are attached
                // once here; with no rule found, nothing is attached and the output is empty.
                rules[rules.Count - 1].AddContent(rawContentLines);//for the last rule, the for-loop stops, so add content, but only 1x
            }

            Console.WriteLine("\nRules found:");

            foreach (string rulename in rulenames)
            {
                Console.WriteLine(rulename);
            }

            Console.WriteLine("\nRules objects:");

            foreach (DroolsRule rule in rules)
            {
                //display rule items in each rule object
                rule.Display();

                //add each DroolRule's string representation to list for output
                output.Add(rule.parsedContentString);

            }

            Console.WriteLine("\nRules objects as strings:");

            return output;



        }

    }

    public class DroolsRulesParserConfiguration
    {
        [DisplayName("Artifacts location")]
        [Description("Location of artifacts file")]
        public FilePath Artifacts { set; get; }
        [DisplayName("Output Directory")]
        [Description("Directory for output files")]
        public DirectoryPath OutputDirectory { set; get; }
    }



    /// <summary>
    /// Holds one rule; the parsed string is the part sent on as artifact text.
    /// </summary>
    class DroolsRule
    {

        public string name;//rule name
        public List<string> rawContent = new List<string>() { };
        public List<string> parsedContent = new List<string>() { };
        public string parsedContentString;


        public DroolsRule(string name)
        {
            //rule constructor sets its name
            this.name = name;
        }

        public void Display()
        {
            Console.WriteLine("\n\nRule name:" + this.name);

            Console.WriteLine("Rule content (raw):");
            foreach (string line in rawContent)
            {
                Console.WriteLine(line);
            }

            Console.WriteLine("Rule content (parsed, as list):");
            foreach (string item in parsedContent)
            {
                Console.Write(item + ",");
            }

            Console.WriteLine("\nRule content (parsed, as string):" + parsedContentString);
        }

        public void AddContent(List<string> lines)
        {

            List<string> items = new List<string>() { };

            //add each raw line for this rule
            foreach (string line in lines)
            {

                //break down raw line(content) into items here
                string[] lineItems = line.Split(new char[] { '{', '}', '&', '!', '*', '\r', '=', ':', '\n', ' ', '.', ',', '+', '(', ')', '$', ';', '"' });


                foreach (string item in lineItems)
                {
                    // Split leaves empty strings between adjacent delimiters, such as "( " or a
                    // leading space; they are dropped here.
                    if (item != "")
                    {


                        items.Add(item);
                        // Appends with a trailing separator, so two items "when" and "then" give
                        // "when, then, ". The field starts null, and concatenation treats null as
                        // empty.
                        parsedContentString = parsedContentString + item + ", ";
                    }


                }

            }

            // Replaces, not extends, the parsed list, while the string above keeps growing; if
            // this were called twice for one rule the two would differ.
            parsedContent = items;

        }



    }
}
