// Starts the host: one command a line from standard input (see README).
using System;

public static class Program
{
    public static void Main()
    {
        Host host = new Host();
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            host.Execute(line);
        }
    }
}
