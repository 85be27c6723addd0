using System;

using GARRETRA.BI.StoredProcess.RunTime;
using GARRETRA.BI.StoredProcess.Metadata;

namespace HelloWorldDotNet
{
    class Program
    {
        static void Main(string[] args)
        {
            // The repository name, user and password come only from the command line; any other
            // argument count prints usage and exits without connecting.
            if (args.Length != 3)
            {
                Console.Error.WriteLine("Syntax: HelloWorldDotNet stp_repository_name user password");
                return;
            }
            string stp_repository_name = args[0];
            string user = args[1];
            string password = args[2];

            // *****************************************************************
            // 1 - Connect to metadata repository
            // *****************************************************************
            MetadataRepository mr = new MetadataRepository(new GARRETRAObjectManager.ObjectFactoryClass().GetOMRServerDef(), stp_repository_name, user, password);

            // *****************************************************************
            // 2 - Form a Stored Process
            // *****************************************************************
            GARRETRA.BI.StoredProcess.RunTime.StoredProcess sp;
            // The stored process is loaded from the repository, which resolves its source code and
            // its logical server through metadata.

            // 2.1 - Load the SP by its source code reference (metadata path)
            sp = Serializer.Load(mr, "/Shared Data/MyStoredProcesses/DotNetStoredProcesses/StoredProcessWriteLine");

            // 2.2 - The server to run it comes with it from metadata
            // ("GARRETRAApp - Logical Stored Process Server")

            // 2.3 - Set the result type to status
            sp.Result = new GARRETRA.BI.StoredProcess.Results.Status();

            
            // *****************************************************************
            // 3 - Execute
            // *****************************************************************
            StoredProcess.Execution execContext = sp.Execute();
            // The try/finally makes sure the server connection and COM objects held by the stored
            // process are released even when the execution error is rethrown.
            try
            {
                // 3.1 Block until execution finishes
                StoredProcess.ExecutionStatusOptions sts = execContext.WaitForCompletion();

                // 3.2 - Check execution status, return if it's not ExecutionFinished
                if (sts != StoredProcess.ExecutionStatusOptions.Finished)
                {
                    // Error or abort
                    Console.Error.WriteLine("Error during GARRETRA code execution");
                    // GARRETRAConditionCode waits for the run again and rethrows the stored execution
                    // error itself, so this line may throw before the one below runs.
                    Console.Error.WriteLine("True GARRETRA Condition code: " + execContext.GARRETRAConditionCode);

                    throw execContext.Error;
                }
            }
            finally
            {
                sp.Dispose();
            }
            // Keeps the console window open until Enter is pressed.
            Console.ReadLine();

        }
    }
}
