namespace TransferDataBase
{
    internal static class clsStatics
    {
        // The handle that PrineLio computes a lock for.
        public static string handle = "SampleHandle00000000000";
        // This machine's SQL Server instance, as in every connection string of the program.
        public static string serverIP = @".\SQLEXPRESS";
    }
}
