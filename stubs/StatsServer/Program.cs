// Stand-in for the stats server that Form1.LogOnline reports to (stats.example/minesweeper.php).
// The real server can't be had here. This one listens on 127.0.0.1 at the port given on the
// command line; the game reaches it as its HTTP proxy (http_proxy=http://127.0.0.1:PORT). Each
// GET of /minesweeper.php prints one line with the INSTALLID, EVENT and PARAM it received.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;

namespace StatsServer
{
    static class Program
    {
        static void Main(string[] args)
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, int.Parse(args[0]));
            listener.Start();
            Console.WriteLine("Stats server stand-in listening on 127.0.0.1:" + args[0]);
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                Task.Run(() => Serve(client));
            }
        }

        private static void Serve(TcpClient client)
        {
            using (client)
            using (NetworkStream stream = client.GetStream())
            {
                StreamReader reader = new StreamReader(stream, Encoding.ASCII);
                string[] requestLine = (reader.ReadLine() ?? "").Split(' ');
                while (!string.IsNullOrEmpty(reader.ReadLine()))
                {
                    // The headers carry nothing that the stats use.
                }

                string status = "404 Not Found";
                if (requestLine.Length == 3 && requestLine[0] == "GET")
                {
                    // A proxy request names the whole URL; a direct one only the path.
                    Uri url = new Uri(new Uri("http://stats.example/"), requestLine[1]);
                    if (url.AbsolutePath == "/minesweeper.php")
                    {
                        Console.WriteLine("INSTALLID=" + Field(url, "INSTALLID") + " EVENT=" + Field(url, "EVENT") + " PARAM=" + Field(url, "PARAM"));
                        status = "200 OK";
                    }
                }

                byte[] body = Encoding.ASCII.GetBytes(status + "\n");
                byte[] head = Encoding.ASCII.GetBytes("HTTP/1.1 " + status + "\r\nContent-Type: text/plain\r\nContent-Length: " + body.Length + "\r\nConnection: close\r\n\r\n");
                stream.Write(head, 0, head.Length);
                stream.Write(body, 0, body.Length);
            }
        }

        private static string Field(Uri url, string name)
        {
            foreach (string pair in url.Query.TrimStart('?').Split('&'))
            {
                int eq = pair.IndexOf('=');
                if (eq > 0 && pair.Substring(0, eq) == name)
                {
                    return Uri.UnescapeDataString(pair.Substring(eq + 1).Replace('+', ' '));
                }
            }
            return "";
        }
    }
}
