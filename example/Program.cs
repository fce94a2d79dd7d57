/*
 * Runs one round trip through a document. It starts a session, creates a document with two real
 * variables (width 120, height 80), saves it under a file name, closes it, then reopens that file
 * and prints its file name, pages and variables. The process returns 0 on success and 1 if the
 * session does not start or the file cannot be reopened.
 */
using System;
using System.IO;
using SelroLia;
using SelroLia.Model;

namespace Example
{
    /// <summary>
    /// Starts a session, makes a document with two variables, saves it, opens it again and prints what it holds.
    /// </summary>
    internal static class Program
    {
        private static int Main(string[] args)
        {
            // Takes the first argument as the file name; without one it uses a file in the temp
            // folder.
            string fileName = args.Length > 0 ? args[0] : Path.Combine(Path.GetTempPath(), "example.grb");

            // This check sits before the try, so a session that never started is not exited.
            if (!SelroLia.Application.InitSession(new ApplicationSessionSetup()))
            {
                Console.Error.WriteLine("The session could not be started.");
                return 1;
            }

            try
            {
                Document document = SelroLia.Application.NewDocument(false, false);

                // Both variables are created within one BeginChanges/EndChanges pair.
                document.BeginChanges("Variables");
                document.CreateRealVariable("width", 120.0);
                document.CreateRealVariable("height", 80.0);
                document.EndChanges();

                document.SaveAs(fileName);
                document.Close();

                Document opened = SelroLia.Application.OpenDocument(fileName, false);
                if (opened == null)
                {
                    Console.Error.WriteLine("The document could not be opened: " + fileName);
                    return 1;
                }

                Console.WriteLine("Document: " + opened.FileName);
                foreach (Page page in opened.GetPages())
                    Console.WriteLine("Page: " + page.Name);
                foreach (Variable variable in opened.GetVariables())
                    Console.WriteLine("Variable: " + variable.Name + " = " + variable.RealValue);

                opened.Close();
            }
            finally
            {
                // Runs on every exit after a successful start, including the early return of 1 and
                // any exception.
                SelroLia.Application.ExitSession();
            }
            return 0;
        }
    }
}
