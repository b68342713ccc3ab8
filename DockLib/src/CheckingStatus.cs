/*
 * Reports the outcome of a file check: the check fails exactly when its set of corrupted files is
 * non-empty.
 */
using System.Security.Cryptography;

namespace DockLib
{
	public class CheckingStatus
	{
		public CorruptedFiles BadFiles
		{
			get;
			internal set;
		}

		public bool Failed
		{
			get
			{
				return BadFiles.Count > 0;
			}
		}

		internal CheckingStatus()
		{
			BadFiles = new CorruptedFiles();
		}

		internal CheckingStatus(CorruptedFiles _badFiles)
		{
			BadFiles = _badFiles;
		}
	}
}
