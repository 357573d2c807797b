// The host's part, as Unity would play it: loads the scene named first (menu or levels), then plays
// one command a line from standard input until it ends. README.md lists the commands.
using System;

Host host = new Host();
try
{
    host.Load(args.Length > 0 ? args[0] : "menu");
}
catch (ArgumentException e)
{
    Console.WriteLine(e.Message);
    return 1;
}
for (string line = Console.ReadLine(); line != null; line = Console.ReadLine())
{
    host.Run(line);
}
return 0;
