using java.io;
using java.lang;
using java.util;
using TraceLabSDK;
using TraceLabSDK.Types.Generics.Collections;


namespace components
{
	public class Config : java.lang.Object
	{
		public Config()
		{
			this.InputFile = null;
		}
		
		public virtual string getInputFile()
		{
			return this.InputFile;
		}
		
		public virtual void setInputFile(string value)
		{
			this.InputFile = value;
		}
		
		private string InputFile;
	}
	
	[Component(Description = "Reads integers from text file ", Author = "Sam Rivera", Version = "1.0", ConfigurationType = typeof(Config), Name = "Read Integers")]
	[IOSpec(IOType = IOSpecType.Output, DataType = typeof(StringList), Name = "Contents")]
	[Tag("File Reader")]
	public class ReadInts : BaseComponent	
	{
		public ReadInts(ComponentLogger log) : base(log)
		{
			this.config = new Config();
			// The framework fills settings into this same instance, so Compute reads them through
			// config.
			base.Configuration = this.config;
		}
		
		public override void Compute()
		{
			base.Logger.Trace("Beginning file reader");
			string inputFile = this.config.getInputFile();
			
			try
			{
				// Throws FileNotFoundException when no file was configured or the path does not
				// exist; the catch below fails the run with it, and nothing is stored.
				Scanner scanner = new Scanner(new File(inputFile));
				ArrayList list = new ArrayList();
				// Stops at the first token that is not an int, so a value after any non-numeric
				// text is never read.
				while (scanner.hasNextInt())
				{
					list.add(Integer.valueOf(scanner.nextInt()));
				}
				scanner.close();
				// Contents is declared a StringList, so the integers are stored as text.
				StringList contents = new StringList();
				foreach (object value in list)
				{
					contents.Add(value.ToString());
				}
				
				base.Logger.Info(list);
				base.Workspace.Store("Contents", contents);
			}
			catch (FileNotFoundException ex)
			{
				java.lang.System.@out.println(ex);
				throw new ComponentException(ex.Message);
			}
			
		}
		private readonly Config config;
	}
}
