using components;
using Xunit;

namespace Tests
{
    public class ReadIntsTests : ComponentTest
    {
        [Fact]
        public void ComputeStoresTheIntegersUpToTheFirstNonInteger()
        {
            var component = new ReadInts(Log);
            ((Config)component.Configuration).setInputFile(Input("4 8\n15 x 16"));

            var contents = Assert.IsAssignableFrom<System.Collections.IEnumerable>(Run(component, "Contents"));

            Assert.Equal(new object[] { 4, 8, 15 }, contents);
        }

        [Fact]
        public void AMissingFileStoresNothing()
        {
            var component = new ReadInts(Log);
            ((Config)component.Configuration).setInputFile(Dir + "/missing.txt");

            Assert.Null(Run(component, "Contents"));
        }
    }
}
