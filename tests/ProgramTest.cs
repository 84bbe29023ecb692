/*
 * Runs the program's entry point with given arguments, captures its console output, and checks the
 * print job it places on a local private message queue.
 */
using System;
using System.IO;
using System.Messaging;
using Xunit;

namespace instawallprint
{
    public class ProgramTest
    {
        static string Run(params string[] args)
        {
            var output = new StringWriter();
            Console.SetOut(output);
            typeof(Program).Assembly.EntryPoint.Invoke(null, new object[] { args });
            return output.ToString();
        }

        [Fact]
        public void QueuesJobForPathOnly()
        {
            var queue = new MessageQueue(".\\Private$\\instawall") { Formatter = new XmlMessageFormatter(new[] { typeof(PrintJob) }) };
            queue.Send(0);
            // Purging drops earlier messages, including the one just sent, so the Receive below
            // can only see jobs from these runs.
            queue.Purge();
            // A run with no arguments prints nothing and must queue nothing, or Receive would
            // return that job first.
            Assert.Equal("", Run());
            Assert.StartsWith("photos\\a.jpg", Run("photos/a.jpg"));
            var job = (PrintJob)queue.Receive(TimeSpan.FromSeconds(10)).Body;
            Assert.Equal(("photos\\a.jpg", 1, "test"), (job.Path, job.Copies, job.Username));
        }
    }
}
