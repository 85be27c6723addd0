using System;
using System.IO;

using GARRETRA.BI.StoredProcess.RunTime;
using GARRETRA.BI.StoredProcess.Metadata;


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
            // The .stp file is found by its name; the output archive goes to the logical server's
            // archive directory.
            string stp_path = @"C:\Users\stpuser\";
            string stp_name = "ExecutePeopleStoredProcess.stp";
            string servername = "GARRETRAApp - Logical Stored Process Server";

            // *****************************************************************
            // 1 - Connect to metadata repository
            // *****************************************************************
            MetadataRepository mr = new MetadataRepository(new GARRETRAObjectManager.ObjectFactoryClass().GetOMRServerDef(), stp_repository_name, user, password);


            // *****************************************************************
            // 2 - Form a Stored Process
            // *****************************************************************
            StoredProcess sp;

            // 2.1 - Load the SP whose source file is the STP; its source code directory and file
            // name, and its logical server, come from metadata.
            sp = Serializer.Load(mr, "OMSOBJ:ClassifierMap?SourceCode/File[@FileName='" + stp_name + "']");

            // 2.2 - The server to run it comes with it from metadata (servername)

            // 2.3 - Set the result type to Archive
            GARRETRA.BI.StoredProcess.Results.ArchivePackage Targetloc = new GARRETRA.BI.StoredProcess.Results.ArchivePackage();
            // The archive path and file name are sent to the server as the _ARCHIVE_PATH and
            // _ARCHIVE_NAME hints when the context is built.
            Targetloc.DestinationDirectory = sp.LogicalServer.ArchiveDirectories[0];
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
