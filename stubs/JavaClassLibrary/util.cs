// Stand-in for the Java class library's java.util: only the members that ReadInts calls.
using System.Globalization;
using java.io;

namespace java.util
{
    /// <summary>Reads a file as whitespace-separated tokens; the file stays open until close().</summary>
    public class Scanner
    {
        private readonly global::System.IO.StreamReader reader;
        private readonly string[] tokens;
        private int next;

        public Scanner(File source)
        {
            if (source.Path == null || !global::System.IO.File.Exists(source.Path))
            {
                throw new FileNotFoundException(source.Path + " (No such file)");
            }

            reader = new global::System.IO.StreamReader(source.Path);
            // In this stub the whole file is read and split here, before any token is asked for,
            // whereas Java's Scanner reads its source as tokens are requested.
            tokens = reader.ReadToEnd().Split((char[])null, global::System.StringSplitOptions.RemoveEmptyEntries);
        }

        public bool hasNextInt()
        {
            int value;
            return next < tokens.Length && int.TryParse(tokens[next], NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out value);
        }

        /// <summary>
        /// In this stub the index advances before parsing, so a token that is not an integer is
        /// consumed and FormatException is thrown. Java's nextInt throws InputMismatchException and
        /// leaves the token unread.
        /// </summary>
        public int nextInt() { return int.Parse(tokens[next++], NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture); }

        public void close() { reader.Dispose(); }
    }

    public class ArrayList : global::System.Collections.Generic.List<object>
    {
        public bool add(object element)
        {
            Add(element);
            return true;
        }

        public override string ToString() { return "[" + string.Join(", ", this) + "]"; }
    }
}
