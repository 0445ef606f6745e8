/*
 * Writes labelled lines to a text file through one StreamWriter opened by the constructor. If
 * opening fails, the writer stays null, IsValid returns false, and Message and Close do nothing.
 * Each line gets a nine-character type label, is flushed at once, and any write error is
 * swallowed.
 */
using System;
using System.IO;
using System.Text;

namespace RenreTec.Utils
{	
	/// <summary>
	/// Summary description for GardetraLogFile.
	/// </summary>
	public class GardetraLogFile
	{		
		private StreamWriter mWriter;

		public GardetraLogFile(string path, bool append)
		{			
			try
			{
				// With append set to true, new lines are added to an existing file; with false,
				// the file is overwritten.
				mWriter = new StreamWriter(path, append);				
				
			} catch (Exception)
			{
			}
		}


		public void Close()
		{
			if (IsValid())
			{
				mWriter.Close();
			}
		}

		public bool IsValid()
		{
			return !(mWriter == null);
		}
		
		private string GetMessageTypeString(MessageType type)
		{
			// This is the label for any value outside the three named members, such as a cast
			// integer 5.
			string value = "Message: ";

			switch (type)
			{
				case MessageType.ErrorMessage: 
					value = "Error:   "; 
					break;
				case MessageType.WarningMessage: 
					value = "Warning: ";	
					break;
				case MessageType.InfoMessage: 
					value = "Info:    ";	
					break;				
			}

			return value;
		}

		public void InfoMessage(string message)
		{
			Message(MessageType.InfoMessage, message);
		}

		public void ErrorMessage(string message)
		{
			Message(MessageType.ErrorMessage, message);
		}

		public void WarnMessage(string message)
		{
			Message(MessageType.WarningMessage, message);
		}

		public void Message(MessageType type, string message)
		{
			try 
			{
				if ( IsValid() )
				{
					StringBuilder nameVal = new StringBuilder();
					nameVal.Append(GetMessageTypeString(type));
					nameVal.Append(message);
					mWriter.WriteLine(nameVal);
					// Flushing after each line puts it in the file at once rather than waiting for
					// Close.
					mWriter.Flush();
					
				}
			} catch (Exception)
			{
			}
		}

		public enum MessageType
		{
			InfoMessage = 0,
			WarningMessage = 1,
			ErrorMessage = 2
		}
		

	}
}
