using System.Runtime.ExceptionServices;
using System.Linq;
using System.ServiceProcess;


namespace SELRABEX.VideoEdge.DriverService
{
    static class Program
    {
        // When the debug.managed section of the config file is correct, this ensures that 
        // we attempt to recover from access violations and the VS debugger will break on 
        // access violations inside HIK Vision and Dahua native DLLs.
        [HandleProcessCorruptedStateExceptions]
        static void Main(string[] args)
        {
            // The using block disposes the service once Run returns, and also when Run throws an
            // exception.
            using (WindowsService windowsService = new WindowsService())
            {
                windowsService.Run(args);
            }
        }
    }
}
