/*
 * A cursor over a string that hands out one character at a time, with null marking the end. Peek
 * reads without moving, Get advances, SkipWhiteSpace consumes a run of whitespace, and Rewind
 * steps back.
 */
using System;
using System.Linq;

namespace ArtifactsParser
{
    public class Reader
    {
        private int index = 0;
        private string text;

        public Reader(string text)
        {
            this.text = text;
        }

        public char? Peek()
        {
            // This covers both the end of text and an empty string, returning null instead of
            // indexing out of range.
            if (index >= this.text.Count())
            {
                return null;
            }

            return this.text[index];
        }

        public char? Get()
        {
            char? c = Peek();
            if (c.HasValue)
            {
                index++;
            }

            return c;
        }

        public void SkipWhiteSpace()
        {
            while (Peek().HasValue && Char.IsWhiteSpace(Peek().Value))
            {
                Get();
            }
        }

        public void Rewind(int count)
        {
            // Going back past the start is clamped, so Rewind(5) at index 3 leaves index at 0.
            index -= count;
            if (index < 0)
            {
                index = 0;
            }
        }
    }
}
