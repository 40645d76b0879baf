using System;
using System.IO;
using System.Threading;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace RENTELIO.CI110.Tests
{
    /// <summary>
    /// Writes the state file of the wand stand-in (stubs/wand) and points it there.
    /// </summary>
    public static class WandStandIn
    {
        public static readonly string StatePath = Path.Combine(Path.GetTempPath(), "ci110-wand-test-" + Guid.NewGuid().ToString("N") + ".txt");

        static WandStandIn()
        {
            Environment.SetEnvironmentVariable("WAND_STANDIN_STATE", StatePath);
        }

        public static void Attach(string aState)
        {
            File.WriteAllText(StatePath, aState);
        }

        public static void Detach()
        {
            File.Delete(StatePath);
        }

        /// <summary>
        /// Waits up to five seconds for the condition.
        /// </summary>
        public static bool WaitFor(Func<bool> aCondition)
        {
            for (int i = 0; i < 50 && !aCondition(); ++i)
            {
                Thread.Sleep(100);
            }
            return aCondition();
        }
    }
}
