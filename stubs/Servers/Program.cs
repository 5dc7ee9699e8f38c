// Runs the login server and game server stand-ins for the player (see FrameServer.cs), and the web
// back end's (see stubs/WebBackEnd):
//
//   dotnet run --project stubs/Servers [-- PORT [WEB_PORT]]
//
// The login server listens on 127.0.0.1:PORT (7001, the player's default, unless given), the game
// server on any free port, which the login server hands on; the web back end on 127.0.0.1:WEB_PORT
// (7002 unless given), its login config naming the login server. They run until the input ends.
using System;

namespace Servers
{
    public static class Program
    {
        public static int Main(string[] _args)
        {
            int port = _args.Length > 0 ? int.Parse(_args[0]) : 7001;
            int webPort = _args.Length > 1 ? int.Parse(_args[1]) : 7002;
            using (GameServer gameServer = new GameServer(0))
            using (LoginServer loginServer = new LoginServer(port, gameServer))
            using (WebBackEnd webBackEnd = new WebBackEnd(webPort, loginServer.ip, loginServer.port))
            {
                Console.WriteLine("login server " + loginServer.ip + ":" + loginServer.port + ", game server " + gameServer.ip + ":" + gameServer.port);
                Console.WriteLine("web back end " + webBackEnd.url + ", login config " + webBackEnd.loginConfigUrl);
                while (null != Console.ReadLine())
                {
                }
            }
            return 0;
        }
    }
}
