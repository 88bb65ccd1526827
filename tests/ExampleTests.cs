/*
 * Runs the example program in-process on the similarity filter and compares what it prints.
 */
using System;
using System.IO;
using Xunit;

namespace Tests
{
    public class ExampleTests : ComponentTest
    {
        [Fact]
        public void TheExampleRunsAComponentByNameAndPrintsWhatItStored()
        {
            // The blank line must be skipped. The 0.2 link falls under the 0.5 threshold and is
            // not printed.
            string links = Input("R1 C1 0.2\nR1 C2 0.5\n\nR2 C1 0.9\n");
            var printed = new StringWriter();
            var console = Console.Out;
            Console.SetOut(printed);
            try
            {
                Assert.Equal(0, Example.Program.Main(new[] { "Similarity Matrix Filter", "Threshold=0.5", "SimilarityMatrix=" + links }));
            }
            finally
            {
                Console.SetOut(console);
            }

            // Line endings are normalised so the comparison holds on Windows.
            Assert.Equal("FilteredMatrix:\nR1\tC2\t0.5\nR2\tC1\t0.9\n", printed.ToString().Replace("\r\n", "\n"));
        }
    }
}
