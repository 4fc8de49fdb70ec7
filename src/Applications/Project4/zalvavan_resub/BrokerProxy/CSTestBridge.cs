using System;
using System.Linq;

namespace CSTestBridge
{
    internal class TestBridge
    {
        // This tests the functionality of the message passing
        // between managed code and the analysis engine. 
        // 
        // Just starts the managed dll bridgeToCPPengine.dll
        // attaches to the filename specified in the args
        // calls GetTok repeatedly until there are no more
        // words and prints them out.
        //
        // Run from the command line or from Visual Studio
        // The first argument specifies the file you want to 
        // process. 
        //
        [STAThread]
        static void Main(String[] args)
        {
            Console.Write("\n  Calling Unmanaged C++ Tokenizer from C# ");
            Console.Write("\n =========================================\n\n");

            // The working directory is printed so a relative file name given in args can be
            // checked against it.
            string dir = System.IO.Directory.GetCurrentDirectory();

            string line = "==========================================";
            Console.Write("\n  {0}\n {1}\n\n", dir, line);

            bridgeToCPPengine.Bridge bridge = new bridgeToCPPengine.Bridge();

            if (args.Length > 0)
            {
                // Tokens are only read after attach succeeds.
                if (bridge.attach(args[0]) == true)
                {
                    Console.Write("\n  Processing file: {0}\n {1}", args[0], line);
                    string tok = "";
                    // GetTok writes the next token into tok through the ref argument and returns
                    // false once the file has no more words, which ends the loop.
                    while (bridge.GetTok(ref tok))
                    {
                        // Newline tokens are skipped so that each printed line holds one real
                        // token and the listing has no blank entries.
                        if (tok[0] != '\n')
                            Console.Write("\n  {0}", tok);
                    }
                    Console.Write("\n\n");
                }
                else
                {
                    Console.Write("\n  can't open file {0}\n\n", args[0]);
                }
            }
            else
            {
                Console.Write("\n  Please enter name of file to process on command line\n\n");
            }
        }
    }
}
