using System;
using System.Collections;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using SeldaLio.T1.RemotingClient;

namespace SeldaLio.T1.Examples
{
    /// <summary>
    /// The remote object: answers with the name of the application domain it runs in.
    /// </summary>
    public class Echo : MarshalByRefObject
    {
        public string Say(string text)
        {
            return text + " (from " + AppDomain.CurrentDomain.FriendlyName + ")";
        }
    }

    /// <summary>
    /// Created inside the server domain; opens a TCP server channel on 127.0.0.1:18085 there.
    /// </summary>
    public class Server : MarshalByRefObject
    {
        public void Start(int port)
        {
            ChannelServices.RegisterChannel(new TcpServerChannel(new Hashtable { { "name", "srv" }, { "port", port }, { "bindTo", "127.0.0.1" } }, null), false);
            RemotingConfiguration.RegisterWellKnownServiceType(typeof(Echo), "EchoSvc", WellKnownObjectMode.Singleton);
        }
    }

    class Program
    {
        static void Main(string[] args)
        {
            AppDomain serverDomain = AppDomain.CreateDomain("ServerDomain", null, AppDomain.CurrentDomain.SetupInformation);
            Server server = (Server)serverDomain.CreateInstanceAndUnwrap(typeof(Server).Assembly.FullName, typeof(Server).FullName);
            server.Start(18085);

            // "" falls back to the appSetting "RemotingChannel" = "tcp,127.0.0.1,18085".
            RClient client = new RClient("");
            Echo echo = client.GetRemotingObject<Echo>("EchoSvc");
            Console.WriteLine(echo.Say("hello"));
            client.CloseChannel();
            AppDomain.Unload(serverDomain);
        }
    }
}
