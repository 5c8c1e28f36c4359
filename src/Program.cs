using System;
using System.Collections.Generic;
using System.IO;
using System.Diagnostics;

namespace ConsoleApp8
{
    class Program
    {
        static List<string> path = new List<string>();
        /// <summary>
        /// Append mode keeps earlier notes. The writer opens at startup, so the log file is created
        /// even when nothing fails.
        /// </summary>
        static StreamWriter sw = new StreamWriter("Output.txt", true);

        static string version = "1.0    14.8.2017";



        static void Main(string[] args)
        {
            try
            {

                using (StreamReader reader = new StreamReader("6d 61 72 69 61.txt"))
                {
                    string line;
                    while ((line = reader.ReadLine()) != null)
                    {
                        // Only lines whose first character is "!" are taken. An empty line gives
                        // -1 and is skipped.
                        if (line.IndexOf("!") == 0)
                        {
                            // Drops the "!" marker. The rest is passed unchanged to Process.Start,
                            // which can open either a program or a document.
                            line = line.Substring(1);

                            path.Add(line);
                        }

                    }
                }

                foreach (string entry in path)
                {

                    // The first entry that fails to start jumps to a catch, and later entries are
                    // not started.
                    Process.Start(entry);
                }

            }
            catch (FileNotFoundException e)
            {
                intro();
                sw.Write("Are you sure that the file 6d 61 72 69 61.txt exists and is named the said name? \n are you sure that it is in the same directory as the .exe file?\n");
                sw.Write(e.Message);

                // Close flushes the writer, so the note is written to the file.
                sw.Close();
            }
            catch (Exception e)
            {
                intro();
                sw.Write("An error that was largely unaccounted for occured, please provide the developer with your precious feedback. So others don have to see this ugly message \n");
                sw.Write("Error message: " + e.Message);

                sw.Close();
            }





        }
        private static void intro()
        {
            sw.Write("\n" + DateTime.Now + "\n");
            sw.Write("version: " + version + "\n");

        }

    }
}
