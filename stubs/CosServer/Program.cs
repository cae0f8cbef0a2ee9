// Starts the COS bucket stand-in: CosServer [folder] [port]; the key pair comes from COS_SECRET_ID and COS_SECRET_KEY.
using System;
using System.Threading;

namespace CosServer
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            string folder = args.Length > 0 ? args[0] : Environment.GetEnvironmentVariable("COS_BUCKET") ?? "bucket";
            int port = int.Parse(args.Length > 1 ? args[1] : Environment.GetEnvironmentVariable("COS_PORT") ?? "8700");
            string secretId = Environment.GetEnvironmentVariable("COS_SECRET_ID");
            string secretKey = Environment.GetEnvironmentVariable("COS_SECRET_KEY");
            if (string.IsNullOrEmpty(secretId) || string.IsNullOrEmpty(secretKey))
            {
                Console.Error.WriteLine("Set COS_SECRET_ID and COS_SECRET_KEY.");
                return 2;
            }
            var server = new BucketServer(folder, port, secretId, secretKey);
            server.Start();
            Console.WriteLine("Serving " + folder + " at " + server.Url);
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
