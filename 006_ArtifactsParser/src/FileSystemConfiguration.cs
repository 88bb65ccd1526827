using System.IO.Abstractions;

namespace Common
{
    /// <summary>
    /// A configuration that checks its paths, and lets the component read and write, through the
    /// file system it was built with.
    /// </summary>
    public class FileSystemConfiguration
    {
        protected FileSystemConfiguration(IFileSystem fileSystem)
        {
            this.FileSystem = fileSystem;
        }

        public IFileSystem FileSystem { get; private set; }
    }
}
