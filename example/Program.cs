/*
 * Opens the log named by the first argument in append mode, writes one message of each level, then
 * closes it.
 */
using System;

namespace RenreTec.Utils
{
	public class Program
	{
		static void Main(string[] args)
		{
			GardetraLogFile log = new GardetraLogFile(args[0], true);
			if (!log.IsValid())
			{
				Console.WriteLine("Cannot open " + args[0]);
				return;
			}
			log.InfoMessage("Example started");
			log.WarnMessage("Disk almost full");
			log.ErrorMessage("Could not save");
			log.Close();
		}
	}
}
