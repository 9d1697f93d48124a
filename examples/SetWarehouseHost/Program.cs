using System;
using ARCSLoaderForPelvoLio;

namespace SetWarehouseHost
{
    /// <summary>
    /// Does the GIS host's part for the "Set Warehouse..." command and no more: creates the command,
    /// initializes it as the host would (the host's COM objects cannot be had here, so none are handed
    /// in), activates it twice - the second dialog shows the choice kept from the first - and terminates it.
    /// </summary>
    internal static class Program
    {
        [STAThread]
        private static void Main()
        {
            GMSetWarehouse command = new GMSetWarehouse();
            command.Initialize(null, null);
            if (command.CanEnable() && command.CanActivate())
            {
                Console.WriteLine("Activate: the Set Warehouse dialog opens.");
                command.Activate();
                Console.WriteLine("Activate again: the dialog shows the warehouse kept from the first.");
                command.Activate();
                command.Deactivate();
            }
            command.Terminate();
            Console.WriteLine("Terminated.");
        }
    }
}
