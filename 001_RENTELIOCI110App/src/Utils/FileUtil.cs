/*
 * Finds the directory of the running assembly from its code-base URI, and deletes files while
 * writing any exception to the console instead of throwing.
 */
using System;
using System.IO;
using System.Reflection;

namespace RENTELIO.CI110.App.Utils
{
    public class FileUtil
    {
        public static string GetProgramPath()
        {
            string path = new Uri(Assembly.GetExecutingAssembly().GetName().CodeBase).LocalPath;
            return Directory.GetParent(path).FullName;
        }

        public static void DeleteFile(string aPath)
        {
            try
            {
                File.Delete(aPath);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
        }
    }
}
