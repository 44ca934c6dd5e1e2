namespace SSHLoggerLib
{
    /// <summary>
    /// A named logger. Each class creates one with its own full type name.
    /// </summary>
    public class Logger
    {
        private readonly string name;

        public Logger(string name)
        {
            this.name = name;
        }
    }
}
