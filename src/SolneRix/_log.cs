using System.IO;
using System.Windows.Forms;
using System;

namespace SolneRix
{
    internal class _log
    {
        /// <summary>
        /// Appends to events.log beside the executable, framed by star lines with a dd/MM/yyyy
        /// HH:mm:ss timestamp. Write errors are swallowed and the entry is lost.
        /// </summary>
        public static void WriteLog(string message)
        {
            //Write a Log
            //
            //Input :  string  (message to log)

            var current_dir = Path.GetDirectoryName(Application.ExecutablePath);


            try
            {
                StreamWriter LOG;

                LOG = new StreamWriter(current_dir + "\\events.log", true);
                LOG.WriteLine("***************************************************************");
                LOG.WriteLine(System.DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss"));
                LOG.WriteLine(message);
                LOG.WriteLine("***************************************************************");

                LOG.Close();
            }

            catch
            {

            }


        }// WriteLog

        /// <summary>
        /// The folder is created outside the try, so a failure there reaches the caller. A folder
        /// that already exists is not an error.
        /// </summary>
        public static void WriteCSV(string filename, string message)
        {
            //Write a CSV
            Directory.CreateDirectory(Globals.appPath + "\\storico\\csv\\");

            try
            {
                StreamWriter CSV;

                // filename comes without extension. Each call appends message as one unquoted
                // line.
                CSV = new StreamWriter(Globals.appPath + "\\storico\\csv\\" + filename + ".csv", true);
                CSV.WriteLine(message);
                CSV.Close();
            }

            catch
            {

            }


        }// WriteCSV
    }
}
