using System;
using System.IO;
using System.Linq;
using GALVETIX.PrivaZa.Enums.GlobalVariable;
using GALVETIX.PrivaZa.Functions;
using GALVETIX.PrivaZa.Modules;
using GALVETIX.PrivaZa.Modules.TimeLine;
using GALVETIX.PrivaZa.Objects;
using GALVETIX.PrivaZa.Objects.ElContainers;
using GALVETIX.Swift.DeviceConnectors.Commands.El;
using GALVETIX.Swift.DeviceConnectors.Commands.UserData;
using GALVETIX.Swift.DeviceConnectors.Objects;
using GALVETIX.Swift.DeviceConnectors.SwiftClients;

namespace GALVETIX.PrivaZa.Example
{
    /// <summary>
    /// Loads the event-logic script saved as XML in the file given as the first argument; when that
    /// file does not exist yet, builds a small script (one event that runs one handler with two
    /// functions) and saves it there. Validates and compiles the script, prints the EL image and
    /// uploads it to the option board through the Swift connector.
    /// </summary>
    internal static class Program
    {
        private static int Main(string[] args)
        {
            if (args.Length == 0)
            {
                Console.WriteLine("usage: GALVETIX.PrivaZa.Example.exe <script.xml>");
                return 1;
            }
            PrivaZaConfiguration cfg;
            if (File.Exists(args[0]))
            {
                using (var file = File.OpenRead(args[0]))
                    cfg = PrivaZaConfiguration.Load(file);
                Console.WriteLine("{0}: script loaded", args[0]);
            }
            else
            {
                cfg = new PrivaZaConfiguration();
                cfg.SwiftHandlersPool.Add(new PrivaZaHandler
                {
                    Name = "Count",
                    SwiftFuns = { TGlobalRWVariable.UserVariable1.ElFunInc(), TGlobalRWVariable.UserVariable2.ElFunSet(5u) },
                });
                var ev = PrivaZaEventModule.Create(typeof(PrivaZaStartOfDeviceEventModule), cfg, true);
                ev.Name = "Door";
                ev.IsEnabled = true;
                ev.Action.TimeSteps.Add(new PrivaZaActionStepModule { TimePoint = 1, Functions = { new PrivaZaFuncExecuteHandlerFromPool { HandlerName = "Count" } } });
                using (var file = File.Create(args[0]))
                    cfg.Save(file);
                Console.WriteLine("{0}: small script saved", args[0]);
            }

            var validation = cfg.Validate();
            Console.WriteLine("valid: {0}", validation.IsValidly);
            foreach (var error in validation.Errors())
                Console.WriteLine("  " + error);
            if (!validation.IsValidly)
                return 1;

            PrivaZaConfiguration compiled = cfg.Compile();
            Console.WriteLine("compiled: {0} start handler(s), {1} pool handler(s), {2} global variable(s)",
                compiled.SwiftStartHandlers.Count, compiled.SwiftHandlersPool.Count, compiled.GlobalVariables.Count);
            byte[] image = cfg.Render();
            Console.WriteLine("EL image: {0} bytes, {1} ...", image.Length, BitConverter.ToString(image.Take(16).ToArray()));

            var board = new SwiftClient();
            var progress = new SwiftProgress();
            progress.Changed += percent => Console.WriteLine("upload {0}%", percent);
            new PrivaZaCommandsV4Gob(board, new SwiftUserDataBase(), new PrivaZaMemberInfo()).WriteEventLogic(image, null, progress);
            Console.WriteLine("board: {0} block(s) written, reset {1} time(s)", board.Written.Count, board.ResetCount);
            return 0;
        }
    }
}
