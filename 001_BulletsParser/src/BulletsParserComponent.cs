/*
 * Splits a bulleted text file into items and publishes them both as a TraceLab artifacts
 * collection and as one text file per item. Compute reads the configured file line by line and
 * passes the lines to GetItems. GetItems uses ParseLine to separate each bullet from its text and
 * tracks the next expected level-1 and level-2 bullet. Each level-2 item is prefixed with its
 * level-1 line, and Slice drops an expected bullet once it has been seen.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using TraceLabSDK;
using TraceLabSDK.Component.Config;
using TraceLabSDK.Types;

namespace BulletsParser
{
    [Component(Name = "Bullets Parser",
    Description = "Allows user to specify bulleting format at various levels",
    Author = "Alex Example",
    Version = "1.0", ConfigurationType = typeof(BulletsParserConfiguration))]

    [IOSpec(IOSpecType.Output, "outputName", typeof(TLArtifactsCollection))]
    public class BulletsParserComponent : BaseComponent
    {
        public BulletsParserComponent(ComponentLogger log)
            : base(log)
        {
            // Creating the configuration here gives Compute an object to read; its properties keep
            // their defaults (null paths and delimiter, Numbers for both levels) until set.
            this.Configuration = new BulletsParserConfiguration();
        }

        public new BulletsParserConfiguration Configuration
        {
            // The as cast yields null when the base holds a configuration of another type.
            get { return base.Configuration as BulletsParserConfiguration; }
            set { base.Configuration = value; }
        }


        public override void Compute()
        {
            // count is both the artifact id and part of the file name, so the first item becomes
            // artifact "0" and file S0.txt.
            int count = 0;
            TLArtifactsCollection outputArtifacts = new TLArtifactsCollection();
            string delimiter = this.Configuration.Delimiter;
            BulletType bullet1 = Configuration.BulletTypeLevel1;
            BulletType bullet2 = Configuration.BulletTypeLevel2;
            string path = this.Configuration.Artifacts.Absolute;
            string outputPath = this.Configuration.OutputDirectory.Absolute;

            foreach (string item in GetItems(File.ReadLines(path), bullet1, bullet2, delimiter))
            {
                outputArtifacts.Add(new TLArtifact(Convert.ToString(count), item));
                // The growing collection is stored again after each item under the name declared
                // in IOSpec; when GetItems yields no items, nothing is stored.
                this.Workspace.Store("outputName", outputArtifacts);
                // Directory and name are joined with a literal backslash, so the fourth item goes
                // to S3.txt inside the output directory.
                String fileName = outputPath + "\\" + "S" + count + ".txt";
                File.WriteAllText(fileName, item);
                count += 1;

            }
        }

        public IEnumerable<string> GetItems(IEnumerable<string> lines, BulletType level1, BulletType level2, string delim)
        {

            //Generate list of potential bullet values
            string[] numbers = new string[256];
            for (int j = 0; j < numbers.Length; j++)
            {
                // Candidates run from "1" to "256"; bullets are compared as exact strings, so "01"
                // or " 1" never match.
                numbers[j] = Convert.ToString(j + 1);
            }

            string[] letters = {"a", "b", "c", "d", "e", "f", "g", "h", "i", "j", "k", "l", "m", "n", "o", "p", "q", "r", "s", "t",
            "u", "v", "w", "x", "y", "z" };

            // Once a level's candidates are used up (256 numbers, 26 letters, 20 numerals),
            // further bullets of that level fall through to the continuation branch.
            string[] romanNumerals = { "i", "ii", "iii", "iv", "v", "vi", "vii", "viii", "ix", "x", "xi", "xii", "xiii", "xiv", "xv", "xvi", "xvii", "xviii", "xix", "xx" };


            //Initialize empty lists that will potentially contain the values of level 1 and level 2 bullet values
            string[] level1Values = new string[0];
            string[] level2Values = new string[0];

            //populates the level1Values with any of the 3 non-empty potential bullet values that the user specifies, or empty if they specify nothing
            if (level1 == BulletType.Numbers)
                level1Values = numbers;

            else if (level1 == BulletType.Letters)
                level1Values = letters;

            else if (level1 == BulletType.RomanNumerals)
                level1Values = romanNumerals;

            //same as above but for level 2
            if (level2 == BulletType.Numbers)
                level2Values = numbers;

            else if (level2 == BulletType.Letters)
                level2Values = letters;

            else if (level2 == BulletType.RomanNumerals)
                level2Values = romanNumerals;

            string constructedLine = "";
            string previousLine = "";
            var list = new List<string>();
            // This is reset to the full list at each level-1 item, so level 2 restarts under every
            // parent; before any level-1 item it already holds the full list, so a leading level-2
            // line becomes "\n" plus that line.
            string[] remainingLevel2Values = level2Values;


            foreach (string line in lines)
            {

                var result = ParseLine(line, delim);
                string bulletNumber = result[0];
                string lineContents = result[1];

                // Level 1 is checked first, so a bullet equal to both expected values opens a new
                // level-1 item.
                if (level1Values.Length > 0 && bulletNumber == level1Values[0])
                {
                    remainingLevel2Values = level2Values;
                    // Slice copies all but the first element, keeping the next expected bullet at
                    // index 0.
                    level1Values = level1Values.Slice(1, level1Values.Length).ToArray();
                    constructedLine = line;
                    // previousLine keeps only the level-1 line itself; continuation text appended
                    // later is not carried into its level-2 items.
                    previousLine = constructedLine;
                    list.Add(constructedLine);

                }
                else if (remainingLevel2Values.Length > 0 && bulletNumber == remainingLevel2Values[0])
                {
                    remainingLevel2Values = remainingLevel2Values.Slice(1, remainingLevel2Values.Length).ToArray();
                    // With delimiter ".", Numbers then Letters, the lines "1.Intro", "a.Scope",
                    // "b.Goals" and "2.Design" give "1.Intro", "1.Intro\na.Scope",
                    // "1.Intro\nb.Goals" and "2.Design".
                    constructedLine = previousLine + "\n" + line;
                    list.Add(constructedLine);

                }
                else
                {
                    // A line whose bullet matches neither expected value is treated as a
                    // continuation and appended without a separator to the last item; text before
                    // any item, once it is not blank, becomes an item of its own.
                    constructedLine += line;
                    if (list.Count > 0)
                        list[list.Count - 1] = constructedLine;
                    else if (constructedLine.Length > 0)
                        list.Add(constructedLine);
                }
            }

            // The list is built in full before returning, so the whole input is read and parsed
            // before Compute writes any file.
            return list;
        }

        /// <summary>
        /// The text before the first delimiter becomes the bullet and the rest becomes the
        /// contents, with every later delimiter character dropped, so "2.1.x" with "." gives "2"
        /// and "1x". Only a one-character delimiter can match, so with a longer or null delimiter
        /// the whole line becomes the bullet.
        /// </summary>
        private IList<string> ParseLine(string line, string delimiter)
        {
            string bullet = "";
            string contents = "";
            bool reading = false;

            foreach (char ch in line)

            {
                if (Convert.ToString(ch) == delimiter)
                {
                    reading = true;
                    continue;
                }
                else if (!reading)
                {
                    bullet += ch.ToString();
                    
                }
                else
                {
                    contents += ch.ToString();
                    
                }
            }

            return new string[2] { bullet, contents };
        }

    }

    public static class Extensions
    {
        //Returns a new list holding the elements from start up to end
        public static IList<T> Slice<T>(this IList<T> source, int start, int end)
        {
            // A negative end counts back from the end, so Slice(list, 0, -1) drops the last
            // element; an end before start gives a negative length and the array allocation
            // throws.
            if (end < 0)
            {
                end = source.Count + end;
            }
            int len = end - start;

            T[] res = new T[len];
            for (int i = 0; i < len; i++)
            {
                res[i] = source[i + start];
            }
            return res;
        }
    }

    // BulletType enumeration type
    public enum BulletType
    {
        /// <summary>
        /// As the first member, Numbers is the value of an unset BulletType property.
        /// </summary>
        Numbers,
        Letters,
        RomanNumerals
    }

}
