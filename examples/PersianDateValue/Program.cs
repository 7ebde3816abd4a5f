using System;
using System.Globalization;

// Prints the Persian date that part's SQL CLR function gives for the date on the command line.
static class Program
{
    static void Main(string[] args)
    {
        DateTime d = DateTime.Parse(args[0], CultureInfo.InvariantCulture);
        Console.WriteLine(UserDefinedFunctions.GetPersianDateValue(d).Value);
    }
}
