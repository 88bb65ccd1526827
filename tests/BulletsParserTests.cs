/*
 * Checks the bulleted-list parser, both through Compute and through GetItems directly, with two
 * levels of bullets.
 */
using BulletsParser;
using TraceLabSDK.Component.Config;
using Xunit;

namespace Tests
{
    public class BulletsParserTests : ComponentTest
    {
        [Fact]
        public void ComputeCutsTheFileIntoBulletedItems()
        {
            var component = new BulletsParserComponent(Log);
            component.Configuration.Artifacts = new FilePath(Input("Policy\n1.Intro\na.Scope\nb.Terms\ncontinued\n2.Rules\n"));
            component.Configuration.OutputDirectory = new DirectoryPath(Dir + "/out");
            component.Configuration.Delimiter = ".";
            component.Configuration.BulletTypeLevel1 = BulletType.Numbers;
            component.Configuration.BulletTypeLevel2 = BulletType.Letters;

            // Expected: a line before any bullet stands alone; each sub-item is prefixed by its
            // parent line and a newline; an unbulleted line is appended to the item before it with
            // no separator ("b.Terms" plus "continued").
            AssertArtifacts(Run(component, "outputName"), "S", 0,
                "Policy", "1.Intro", "1.Intro\na.Scope", "1.Intro\nb.Termscontinued", "2.Rules");
        }

        [Fact]
        public void BulletsCountOnlyInSequenceAndSubItemsRestartUnderEachParent()
        {
            var items = new BulletsParserComponent(Log).GetItems(
                new[] { "", "i)One", "iii)Skipped", "1)Sub", "ii)Two", "1)Again", "2)Next", "1)Repeat" },
                BulletType.RomanNumerals, BulletType.Numbers, ")");

            // Expected: "iii" does not follow "i", so it is appended to "i)One". The "1)" items
            // restart under "ii)". "1)Repeat" is not the next number after 2, so it joins
            // "2)Next".
            Assert.Equal(new[] { "i)Oneiii)Skipped", "i)One\n1)Sub", "ii)Two", "ii)Two\n1)Again", "ii)Two\n2)Next1)Repeat" }, items);
        }
    }
}
