// Stand-in for the game server and the sign-in server (the HTTP side), one program on loopback.
// dotnet run --project stubs/GameServer -- <gamePort> <httpPort> [repliesDir]
// Port 0 picks a free port. Prints "listening game=<port> http=<port>", then one line per request
// received. Runs until killed (Ctrl+C or a signal); stdin is not read.
using System;
using System.Threading;

namespace GameServer
{
    static class Program
    {
        static void Main(string[] args)
        {
            var server = new Server(int.Parse(args[0]), int.Parse(args[1]), args.Length > 2 ? args[2] : null);
            server.Start();
            Console.WriteLine("listening game=" + server.GamePort + " http=" + server.HttpPort);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
