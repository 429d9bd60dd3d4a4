/*
 * Runs MainProc.Main like a console program: each test redirects the console, passes argument
 * strings, then checks the exit code, the captured output and the target file. Success returns 0,
 * while one argument or an unwritable path returns 1.
 */
using System;
using System.IO;
using Xunit;
namespace INI
{
	public class MainProcTests
	{
		private static int Run(StringWriter swOut, params string[] saArg)
		{
			// Empty input means any console read gets no text instead of waiting on the real
			// console.
			Console.SetIn(new StringReader(""));
			Console.SetOut(swOut);
			return MainProc.Main(saArg);
		}

		[Fact]
		public void AppendsFourLinesEachRun()
		{
			string strFile = Path.GetTempFileName();
			// GetTempFileName creates the file, so deleting it makes the first run start from
			// nothing.
			File.Delete(strFile);
			Assert.Equal(0, Run(new StringWriter(), "C:\\Db", strFile));
			Assert.Equal(0, Run(new StringWriter(), "D:\\Docs", strFile));
			Assert.Equal("documentpath=C:\\Db\r\ndocumentdatabasegroup=C:\\Db\\DocumentIndex.mdb\r\nImport=C:\\Db\\Input\\*.*\r\nExport=C:\\Db\\Output\\\r\n"
				+ "documentpath=D:\\Docs\r\ndocumentdatabasegroup=D:\\Docs\\DocumentIndex.mdb\r\nImport=D:\\Docs\\Input\\*.*\r\nExport=D:\\Docs\\Output\\\r\n", File.ReadAllText(strFile));
			File.Delete(strFile);
		}

		[Fact]
		public void OneArgumentPrintsUsage()
		{
			StringWriter swOut = new StringWriter();
			string strFile = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
			Assert.Equal(1, Run(swOut, strFile));
			Assert.Contains("CreateINI.exe [Database Path] [INI Path and File]", swOut.ToString());
			Assert.False(File.Exists(strFile));
		}

		[Fact]
		public void MissingFolderReturnsOne()
		{
			StringWriter swOut = new StringWriter();
			// The Guid-named folder does not exist, so writing x.ini fails.
			Assert.Equal(1, Run(swOut, "C:\\Db", Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString(), "x.ini")));
			Assert.Contains("The file could not be written:", swOut.ToString());
		}
	}
}
