/*
 * Tests GardetraLogFile on temporary files: appending versus truncating on open, a path in a
 * missing directory leaving the log invalid with harmless writes, per-level prefixes visible
 * before Close, and no writes after Close.
 */
using System;
using System.IO;
using Xunit;

namespace RenreTec.Utils
{
	public class GardetraLogFileTests
	{
		// Reads the log while the writer may still hold it open.
		private static string[] ReadLines(string path)
		{
			using (StreamReader reader = new StreamReader(new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
			{
				// Removing empty entries drops the trailing line break and turns an emptied file
				// into an empty array.
				return reader.ReadToEnd().Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries);
			}
		}

		[Fact]
		public void StartAppendsOrTruncatesAndBadPathDoesNothing()
		{
			string path = Path.GetTempFileName();
			File.WriteAllLines(path, new string[] { "old" });
			GardetraLogFile log = new GardetraLogFile(path, true);
			log.InfoMessage("new");
			log.Close();
			Assert.Equal(new string[] { "old", "Info:    new" }, ReadLines(path));
			// Opening with false truncates, so both earlier lines are gone.
			new GardetraLogFile(path, false).Close();
			Assert.Empty(ReadLines(path));
			// The ".d" directory never exists, so opening this path fails.
			string missing = Path.Combine(path + ".d", "x.log");
			GardetraLogFile bad = new GardetraLogFile(missing, false);
			Assert.False(bad.IsValid());
			bad.ErrorMessage("x");
			bad.Close();
			Assert.False(File.Exists(missing));
			File.Delete(path);
		}

		[Fact]
		public void MessagesArePrefixedAndFlushedAtOnce()
		{
			string path = Path.GetTempFileName();
			GardetraLogFile log = new GardetraLogFile(path, false);
			log.InfoMessage("i");
			log.WarnMessage("w");
			log.ErrorMessage("e");
			log.Message((GardetraLogFile.MessageType)7, "m");
			// The file is read before Close, so every message must already be flushed; the padded
			// prefixes keep the text aligned.
			Assert.Equal(new string[] { "Info:    i", "Warning: w", "Error:   e", "Message: m" }, ReadLines(path));
			log.Close();
			File.Delete(path);
		}

		[Fact]
		public void CloseStopsFurtherWrites()
		{
			string path = Path.GetTempFileName();
			GardetraLogFile log = new GardetraLogFile(path, false);
			log.WarnMessage("before");
			log.Close();
			log.WarnMessage("after");
			Assert.Equal(new string[] { "Warning: before" }, ReadLines(path));
			File.Delete(path);
		}
	}
}
