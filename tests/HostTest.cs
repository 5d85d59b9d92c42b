/*
 * Runs host commands in order while capturing standard output, fails if that text contains
 * Exception, and returns it.
 */
using System;
using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Drives the host in example/ with its own commands and keeps what they print.
/// </summary>
public abstract class HostTest
{
    protected readonly Host host = new Host();

    protected HostTest()
    {
        Config.logToServer = false;
        VPConfigUtils.TURN_ON_SUGGESTION = 0;
    }

    protected string Run(params string[] lines)
    {
        StringWriter output = new StringWriter();
        TextWriter console = Console.Out;
        // SetOut is process-wide, which is why test parallelization is turned off for the
        // assembly.
        Console.SetOut(output);
        try
        {
            foreach (string line in lines)
            {
                host.Execute(line);
            }
        }
        finally
        {
            // Restored in finally, so a throwing command cannot leave the console redirected.
            Console.SetOut(console);
        }
        Assert.DoesNotContain("Exception", output.ToString());
        return output.ToString();
    }
}
