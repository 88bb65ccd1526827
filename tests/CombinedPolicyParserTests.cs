/*
 * Runs the combined policy parser once for each of its three options on a small file, each time
 * with the same delimiter and bullet types, and checks the artifacts numbered from 1.
 */
using BulletsParser;
using CombinedPolicyParser;
using TraceLabSDK.Component.Config;
using Xunit;

namespace Tests
{
    public class CombinedPolicyParserTests : ComponentTest
    {
        [Theory]
        [InlineData(ParseOptions.HeadingAndSection, "Access rules\nStaff may read and amend the records.\nAudit\nLogs are kept for a whole year.", "Access rules\nStaff may read and amend the records.|Audit\nLogs are kept for a whole year.")]
        [InlineData(ParseOptions.Sentence, "Staff may read.\nLogs are kept. Always", "Staff may read|Logs are kept| Always")]
        [InlineData(ParseOptions.BulletedList, "1-Read\na-Staff\n2-Write", "1-Read|1-Read\na-Staff|2-Write")]
        public void ComputeCutsTheFileWithTheChosenComponent(ParseOptions option, string text, string items)
        {
            var component = new CombinedPolicyParserComponent(Log);
            component.Configuration.ParseOptions = option;
            component.Configuration.Artifacts = new FilePath(Input(text));
            component.Configuration.OutputDirectory = new DirectoryPath(Dir + "/out");
            component.Configuration.Delimiter = "-";
            component.Configuration.BulletTypeLevel1 = BulletType.Numbers;
            component.Configuration.BulletTypeLevel2 = BulletType.Letters;

            AssertArtifacts(Run(component, "outputName"), "S", 1, items.Split('|'));
        }
    }
}
