// Stand-in for the trading server, the web service, the quote feed and the mail server: the console program.
// It starts them all, prints where each listens, then runs the operator lines typed on standard input.
using System;
using System.IO;
using System.Threading;

namespace Servers
{
    public class Program
    {
        public static void Main(string[] args)
        {
            ServerHost.Start(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data"));
            Console.WriteLine("listening: trading 127.0.0.1:" + ServerHost.TradingPort);
            Console.WriteLine("listening: download 127.0.0.1:" + ServerHost.DownloadPort);
            Console.WriteLine("listening: http 127.0.0.1:" + ServerHost.HttpPort + " (proxy, /serverlist.txt, /AppWebService.asmx)");
            Console.WriteLine("listening: feed ws://127.0.0.1:" + ServerHost.FeedPort + FeedServer.Path);
            Console.WriteLine("listening: smtp 127.0.0.1:" + ServerHost.SmtpPort);
            Console.WriteLine("mail folder: " + ServerHost.MailDir);
            Console.WriteLine("operator lines (help lists them):");
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                if (line.Trim() == "quit")
                {
                    ServerHost.Stop();
                    return;
                }
                Console.WriteLine(ServerHost.Operator(line));
            }
            // Started in the background, standard input may be closed at once: keep serving.
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
