/*
 * Checks how the heading splitter groups lines, both through Compute and through GetItems
 * directly.
 */
using HeadingSectionSplitter;
using TraceLabSDK.Component.Config;
using Xunit;

namespace Tests
{
    public class HeadingSectionSplitterTests : ComponentTest
    {
        [Fact]
        public void ComputeGivesEachHeadingWithItsSection()
        {
            var component = new HeadingSectionSplitterComponent(Log);
            component.Configuration.Artifacts = new FilePath(Input("The preface comes before any heading.\nIntroduction\nThis paragraph introduces the policy.\nScope\nAll staff and all contractors.\n"));
            component.Configuration.OutputDirectory = new DirectoryPath(Dir + "/out");

            AssertArtifacts(Run(component, "outputName"), "S", 1,
                "\nThe preface comes before any heading.\nIntroduction\nThis paragraph introduces the policy.", "Scope\nAll staff and all contractors.");
        }

        [Fact]
        public void HeadingsAreLinesOfFiveTo24Characters()
        {
            string four = "abcd", twentyFour = new string('x', 24), twentyFive = new string('y', 25);

            var items = new HeadingSectionSplitterComponent(Log).GetItems(new[] { "", "Intro", four, twentyFour, twentyFive });

            // Expected: "abcd" (4 characters) and the 25-character line are not headings and join
            // the item above, while 5 and 24 characters start items.
            Assert.Equal(new[] { "Intro\n" + four, twentyFour + "\n" + twentyFive }, items);
        }
    }
}
