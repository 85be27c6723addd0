using System;
using System.IO;

using GARRETRA.BI.StoredProcess.RunTime;


namespace StoredProcessDotNet
{
    /// <summary>
    /// Example class that uploads a local file (that has a corresponding file stored on 
    /// the GARRETRA metadata server as a stored process), and then executes that file with archived results
    /// </summary>

    class Program
    {
        /// <summary>
        /// This function creates, manages, and runs a GARRETRA stored process
        /// </summary>

        static void Main(string[] args)
        {
            if (args.Length != 3)
            {
                Console.Error.WriteLine("Syntax: Program stp_repository_name user password");
                return;
            }
            string stp_repository_name = args[0];
            string user = args[1];
            string password = args[2];
            // The source directory and archive directory are hard-coded here, so the .stp file and
            // the output archive both live in this folder on the client machine.
            string stp_path = @"C:\Users\stpuser\";
            string stp_name = "ExecutePeopleStoredProcess.stp";
            string servername = "GARRETRAApp - Logical Stored Process Server";

            // *****************************************************************
            // 1 - Connect to metadata repository
            // *****************************************************************
            MetadataRepository mr = MetadataRepository.Connect("StoredProcessDotNetApp", stp_repository_name, user, password);


            // *****************************************************************
            // 2 - Form a Stored Process
            // *****************************************************************
            StoredProcess sp = new StoredProcess();
            sp.MetadataRepository = mr;

            // 2.1 - Set the source to the  STP in the currrent directory
            sp.SourceCodeDirectory = stp_path;
            // Directory and file name are set separately because the server context is created
            // from SourceCodeDirectory.Path and SourceCodeFileName as two arguments.
            sp.SourceCodeFileName = stp_name;

            // 2.2 - Set the server to run it
            sp.LogicalServer = servername;

            // 2.3 - Set the result type to Archive
            GARRETRA.BI.StoredProcess.Results.ArchivePackage Targetloc = new GARRETRA.BI.StoredProcess.Results.ArchivePackage();
            // The archive path and file name are sent to the server as the _ARCHIVE_PATH and
            // _ARCHIVE_NAME hints when the context is built.
            Targetloc.DestinationDirectory.Path = @"C:\Users\stpuser\";
            Targetloc.FileName = "test.txt";
            sp.Result = Targetloc;




            // *****************************************************************
            // 3 - Execute
            // *****************************************************************
            StoredProcess.Execution execContext = sp.Execute();
            // Dispose in the finally block closes the server context and releases its COM
            // references whether or not the run succeeded.
            try
            {
                // 3.1 Block until execution finishes
                StoredProcess.ExecutionStatusOptions sts = execContext.WaitForCompletion();

                // 3.2 - Check execution status, return if it's not ExecutionFinished
                if (sts != StoredProcess.ExecutionStatusOptions.Finished)
                {
                   // Error or abort
                    Console.Error.WriteLine("Error during GARRETRA code execution");
                    // Reading the condition code blocks until the background thread ends and
                    // rethrows the recorded error when the status is Error.
                    Console.Error.WriteLine("True GARRETRA Condition code: " + execContext.GARRETRAConditionCode);

                    throw execContext.Error;
                }
            }
            finally
            {
                sp.Dispose();
            }
            Console.ReadLine();

        }
    }
}
