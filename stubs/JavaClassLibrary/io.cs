// Stand-in for the Java class library's java.io: only the members that ReadInts calls.
namespace java.io
{
    public class PrintStream
    {
        private readonly global::System.IO.TextWriter writer;

        public PrintStream(global::System.IO.TextWriter writer) { this.writer = writer; }

        /// <summary>
        /// In this stub a null value writes an empty line, whereas Java's println prints the text
        /// null.
        /// </summary>
        public void println(object value) { writer.WriteLine(value); }
    }

    public class File
    {
        /// <summary>
        /// This stub accepts a null path, whereas Java's File constructor throws
        /// NullPointerException.
        /// </summary>
        public File(string path) { Path = path; }

        internal string Path { get; private set; }
    }

    public class FileNotFoundException : global::System.Exception
    {
        public FileNotFoundException(string message) : base(message) { }

        public override string ToString() { return GetType().FullName + ": " + Message; }
    }
}
