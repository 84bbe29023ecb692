/*
 * Sends one print job for the path given as the first command-line argument to the local private
 * message queue, and sends nothing when no argument is given.
 */
using System;
using System.Linq;
using System.Messaging;

namespace instawallprint
{
    public class Program
    {
        static void Main(string[] args)
        {
            if (args != null && args.Count()!=0)
            {
                // Converts forward slashes to backslashes, so "C:/x/a.jpg" becomes "C:\x\a.jpg".
                string path = args[0].Replace("/","\\");
                Console.WriteLine(path);
                MessageQueue queue = new MessageQueue(".\\Private$\\instawall");
                queue.Send(new PrintJob()
                {
                    Copies = 1,
                    Path = path,
                    ProfilePath = "C:\\Web\\instawall\\tmp\\478974921639855605_409017688-pfl-anonymousUser.jpg",
                    Username = "test"
                });
            }
        }
    }

    /// <summary>
    /// Message body for the queue. Its public fields are serialized by the queue's default
    /// formatter.
    /// </summary>
    public struct PrintJob
    {
        public string Path;
        public string ProfilePath;
        public int Copies;
        public string Username;
    }

}
