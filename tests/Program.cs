namespace THAWModTool.Tests
{
    using System.Threading;
    using Xunit.Runner.InProc.SystemConsole;

    public static class Program
    {
        /// <summary>
        /// xunit's own entry point, but for the wait at the end: the runner queues a watchdog that
        /// starts a timer as it returns, and Mono aborts when it shuts down during that start.
        /// </summary>
        public static int Main(string[] args)
        {
            int result = ConsoleRunner.Run(args).GetAwaiter().GetResult();
            Thread.Sleep(500);
            return result;
        }
    }
}
