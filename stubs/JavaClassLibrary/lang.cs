// Stand-in for the Java class library's java.lang: only the members that ReadInts calls.
namespace java.lang
{
    public class Object { }

    public static class Integer
    {
        public static int valueOf(int value) { return value; }
    }

    public static class System
    {
        public static readonly java.io.PrintStream @out = new java.io.PrintStream(global::System.Console.Out);
    }
}
