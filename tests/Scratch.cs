using System.Linq;
using Seed;
using UnityEngine;
using Xunit;
namespace Tests
{
    public class Scratch
    {
        [Fact]
        public void Run()
        {
            using (GameRun run = new GameRun())
            {
                Application.logMessageReceived += (t, s, ty) => { if (ty == LogType.Exception) System.Console.WriteLine("EXC " + t + "\n" + s); };
                run.EnterMainCity();
                ScratchBody.Go(run);
            }
        }
    }
}
