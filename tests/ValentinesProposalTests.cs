/*
 * Runs the built console program end to end through dotnet and checks its printed text and exit
 * code. Both tests go through Run, which hands over the whole input script at once, so the program
 * then meets end of input.
 */
using System;
using System.Diagnostics;
using System.Threading.Tasks;
using Xunit;

public class ValentinesProposalTests
{
    // Starts the built program as a user does, types the input, then closes standard input.
    static (string Output, int ExitCode) Run(string input)
    {
        ProcessStartInfo start = new ProcessStartInfo("dotnet", "ValentinesProposal.dll")
        {
            WorkingDirectory = AppContext.BaseDirectory,
            RedirectStandardInput = true,
            RedirectStandardOutput = true
        };
        using Process process = Process.Start(start);
        // Reading starts before any input is written, so the child cannot stall on a full output
        // pipe.
        Task<string> output = process.StandardOutput.ReadToEndAsync();
        process.StandardInput.Write(input);
        process.StandardInput.Close();
        // Waits at most 30000 ms, then kills the process and fails the test.
        if (!process.WaitForExit(30000))
        {
            process.Kill();
            Assert.Fail("The program did not end by itself.");
        }
        return (output.Result, process.ExitCode);
    }

    [Fact]
    public void ProposalAsksAgainUntilYes()
    {
        (string output, int exitCode) = Run("\n2\n1\n");

        int heart = output.IndexOf("*****     *****");
        int question = output.IndexOf("Will you be my Valentine?");
        int retry = output.IndexOf("Please enter 1 or 2.");
        int oops = output.IndexOf("Oops! Wrong answer. Try again! :(");
        int yay = output.IndexOf("Yay! You just made my heart smile!");
        Assert.True(heart >= 0 && heart < question, output);
        Assert.True(question < retry && retry < oops && oops < yay, output);
        Assert.Equal(0, exitCode);
    }

    [Fact]
    public void ClosedInputEndsTheProgram()
    {
        (string output, int exitCode) = Run("");

        Assert.Contains("Will you be my Valentine?", output);
        Assert.DoesNotContain("Please enter 1 or 2.", output);
        Assert.Equal(0, exitCode);
    }
}
