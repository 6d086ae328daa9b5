// The start: plays the host's part (Unity's and the game's) for one job: dotnet run --project example -- <job>
using System;
using System.Linq;

namespace Example
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            var jobs = typeof(Program).Assembly.GetTypes().Where(t => t.Name.EndsWith("Job")).ToDictionary(t => t.Name.Substring(0, t.Name.Length - 3).ToLower());
            if (args.Length == 0 || !jobs.ContainsKey(args[0]))
            {
                Console.WriteLine("usage: dotnet run --project example -- <" + string.Join("|", jobs.Keys.OrderBy(k => k)) + ">");
                return 1;
            }
            UnityEngine.Engine.Reset();
            jobs[args[0]].GetMethod("Run").Invoke(null, null);
            return 0;
        }
    }
}
