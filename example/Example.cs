/*
 * Appends arguments after the first to the log file, then prints it.
 */
#:project ../src/LoggerControl.csproj
using LoggerControl;

var logger = new Logger(args.Length > 0 ? args[0] : "");
foreach (string entry in args.Skip(1))
    logger.WriteLog(entry);
Console.Write(File.ReadAllText(logger.FileLog));
