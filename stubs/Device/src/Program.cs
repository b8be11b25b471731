// Runs the phone stand-in on the console: dotnet run --project stubs/Device [-- --settings FILE] [--data DIR]
// [--server URL]. Prints the start screen, then reads one command a line and prints what the screen shows.
using System;

namespace Device
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            string settingsFile = null, data = null, server = null;
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                switch (args[i])
                {
                    case "--settings": settingsFile = args[i + 1]; break;
                    case "--data": data = args[i + 1]; break;
                    case "--server": server = args[i + 1]; break;
                    default:
                        Console.Error.WriteLine("usage: Device [--settings FILE] [--data DIR] [--server URL]");
                        return 2;
                }
            }
            var settings = DeviceSettings.Load(settingsFile);
            if (data != null)
                settings.DataDir = System.IO.Path.GetFullPath(data);
            if (server != null)
                settings.Server = server;
            var device = new Device(settings);
            Console.WriteLine(device.Start());
            string line;
            while (!device.Quit && (line = Console.ReadLine()) != null)
            {
                if (line.Trim().Length == 0)
                    continue;
                Console.WriteLine("> " + line.Trim());
                Console.WriteLine(device.Run(line));
                Console.Out.Flush();
            }
            return 0;
        }
    }
}
