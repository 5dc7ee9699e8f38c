// Runs the login server and game server stand-ins for the player (see FrameServer.cs):
//
//   dotnet run --project stubs/Servers [-- PORT]
//
// The login server listens on 127.0.0.1:PORT (7001, the player's default, unless given), the game
// server on any free port, which the login server hands on. They run until the input ends.
using System;

namespace Servers
{
    public static class Program
    {
        public static int Main(string[] _args)
        {
            int port = _args.Length > 0 ? int.Parse(_args[0]) : 7001;
            using (GameServer gameServer = new GameServer(0))
            using (LoginServer loginServer = new LoginServer(port, gameServer))
            {
                Console.WriteLine("login server " + loginServer.ip + ":" + loginServer.port + ", game server " + gameServer.ip + ":" + gameServer.port);
                while (null != Console.ReadLine())
                {
                }
            }
            return 0;
        }
    }
}
