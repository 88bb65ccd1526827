/*
 * Checks the integer reader component through its set-method configuration.
 */
using components;
using TraceLabSDK;
using TraceLabSDK.Types.Generics.Collections;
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

            var contents = Assert.IsType<StringList>(Run(component, "Contents"));

            // Reading stops at "x", so 16 is never stored.
            Assert.Equal(new[] { "4", "8", "15" }, contents);
        }

        [Fact]
        public void AMissingFileFailsTheRun()
        {
            var component = new ReadInts(Log);
            ((Config)component.Configuration).setInputFile(Dir + "/missing.txt");

            // A missing file must surface as a ComponentException.
            Assert.Throws<ComponentException>(() => Run(component, "Contents"));
        }
    }
}
