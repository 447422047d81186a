// Stand-in for 3ds Max's ManagedServices.MaxscriptSDK. There is no MaxScript interpreter here:
// the script handed in is written to standard output.
using System;

namespace ManagedServices
{
    public static class MaxscriptSDK
    {
        public static bool ExecuteMaxscriptCommand(string command)
        {
            Console.WriteLine(command);
            return true;
        }
    }
}
