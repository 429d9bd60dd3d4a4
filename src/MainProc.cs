/*
 * Appends four key=value lines to the file named by the second argument, each built from the first
 * argument as a base path, and returns 0 on success or 1 when arguments are missing or writing
 * fails.
 */
using System;
namespace INI
{
	public class MainProc
	{
		private const string dpLine = "documentpath=";
		private const string ddgLine = "documentdatabasegroup=";
		private const string ddgName = "\\DocumentIndex.mdb";
		private const string sImport = "Import=";
		private const string sInput = "\\Input\\*.*";
		private const string sExport = "Export=";
		private const string sOutput = "\\Output\\";
	
		private const string strCN = "\r\n";
			
		public static int Main(string[] saArg)
		{
			int	iExit = 0;          // Default to normal process termination
			int iCount = saArg.Length;

			try
			{
				// At least two arguments are required, and any beyond the second are ignored.
				if (iCount > 1)
				{
					string strPath = saArg[0];
					string strFile = saArg[1];
					// AppendText creates the file if needed and writes at its end, so rerunning
					// adds the lines again.
					using (System.IO.StreamWriter sw = System.IO.File.AppendText(strFile))
					{
						sw.Write(dpLine + strPath + strCN);
						// For path C:\Data this writes
						// documentdatabasegroup=C:\Data\DocumentIndex.mdb.
						sw.Write(ddgLine + strPath + ddgName + strCN);
						sw.Write(sImport + strPath + sInput + strCN);
						sw.Write(sExport + strPath + sOutput + strCN);
					}
				}
				else
				{
					Console.WriteLine("Two parameters were not entered!");
					Console.WriteLine("CreateINI.exe [Database Path] [INI Path and File]");
					// Waits for one key so the console stays open.
					Console.Read();
					iExit = 1;              // Indicate abnormal termination
				}
			}
			catch (Exception ex)
			{
				Console.WriteLine("The file could not be written:");
				Console.WriteLine(ex.Message);
				Console.Read();
				iExit = 1;              // Indicate abnormal termination
			}
			return iExit;
		}
	}
}
