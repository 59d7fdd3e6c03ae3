// Stand-in for one amplifier's web server, which is a device we don't have: it listens on port 80
// of the address it is given, prints each request line and answers for an Amplifier.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;

namespace AmpSim
{
    public class Server
    {
        public readonly Amplifier Amp;
        private readonly TcpListener Listener;

        public Server(string Address, Amplifier Amp)
        {
            this.Amp = Amp;
            Listener = new TcpListener(IPAddress.Parse(Address), 80);
        }

        public void Start()
        {
            Listener.Start();
            Task.Run(async () =>
            {
                while (true)
                {
                    TcpClient Client;
                    try { Client = await Listener.AcceptTcpClientAsync(); }
                    catch (Exception) { return; }
                    _ = Task.Run(() => Answer(Client));
                }
            });
        }

        public void Stop()
        {
            Listener.Stop();
        }

        private void Answer(TcpClient Client)
        {
            using (Client)
            using (NetworkStream Stream = Client.GetStream())
            {
                StreamReader Reader = new StreamReader(Stream, Encoding.ASCII);
                string RequestLine = Reader.ReadLine();
                while (!string.IsNullOrEmpty(Reader.ReadLine())) { }
                if (RequestLine == null) return;
                Console.WriteLine(RequestLine);
                string[] Parts = RequestLine.Split(' ');
                string Path = Parts.Length > 1 ? Parts[1] : "";
                byte[] Body = new byte[0];
                bool Known;
                lock (Amp)
                {
                    Known = Parts[0] == "GET" && (Path == "/mibevo.mibevo" || Amp.Handle(Path));
                    if (Known && Path == "/mibevo.mibevo") Body = Amp.Packet();
                }
                string Head = (Known ? "HTTP/1.1 200 OK" : "HTTP/1.1 404 Not Found") + "\r\nContent-Type: application/octet-stream\r\nContent-Length: " + Body.Length + "\r\nConnection: close\r\n\r\n";
                byte[] HeadBytes = Encoding.ASCII.GetBytes(Head);
                Stream.Write(HeadBytes, 0, HeadBytes.Length);
                Stream.Write(Body, 0, Body.Length);
            }
        }

        /// <summary>
        /// AmpSim.exe ADDRESS NAME MODEL, e.g. 127.0.0.2 AMP01 TEST1.
        /// </summary>
        public static void Main(string[] args)
        {
            if (args.Length != 3)
            {
                Console.WriteLine("usage: AmpSim.exe ADDRESS NAME MODEL");
                Environment.Exit(2);
            }
            new Server(args[0], new Amplifier(args[1], args[2])).Start();
            Console.WriteLine("Amplifier " + args[1] + " " + args[2] + " listening on " + args[0] + ":80");
            System.Threading.Thread.Sleep(System.Threading.Timeout.Infinite);
        }
    }
}
