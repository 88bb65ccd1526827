/*
 * Checks that the rules parser makes one artifact per rule, with files named Rule1.txt and onward.
 */
using DroolsRulesParser;
using TraceLabSDK.Component.Config;
using Xunit;

namespace Tests
{
    public class DroolsRulesParserTests : ComponentTest
    {
        [Fact]
        public void ComputeMakesOneArtifactPerRule()
        {
            var component = new DroolsRulesParserComponent(Log);
            component.Configuration.Artifacts = new FilePath(Input(
                "package policies\n\nrule \"Adult\"\nwhen\n  $p : Person( age >= 18 )\nthen\n  $p.setAdult(true);\nend\n\nrule \"Minor\"\nwhen\nthen\nend\n"));
            component.Configuration.OutputDirectory = new DirectoryPath(Dir + "/out");

            AssertArtifacts(Run(component, "outputName"), "Rule", 1,
                "rule, Adult, when, p, Person, age, >, 18, then, p, setAdult, true, end, ",
                "rule, Minor, when, then, end, ");
        }
    }
}
