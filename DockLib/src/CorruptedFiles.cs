/*
 * Groups FileSpec entries into lists keyed by VersionKey, keeping a running count and total size
 * in step through Add, Delete and Clear. CRC, FileSize and FileName read the first entry of a
 * group, and they throw for an unknown key. Files flattens every group but hides POI-rating files
 * unless Program.SharePOIRatings is "Y".
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DockLib {
	[Serializable]
	public class CorruptedFiles {
		private Dictionary<string, List<FileSpec>> fileList = new Dictionary<string, List<FileSpec>> ();
		private int m_Count = 0;
		private long m_Size = 0;
		
		public CorruptedFiles () {}
		
		public int Count {
			get { return m_Count; }
		}
		
		public long Size {
			get { return m_Size; }
		}

		public void Add (FileSpec file) {
			List<FileSpec> fl;
			if (fileList.ContainsKey (file.VersionKey)) {
				fl = fileList[file.VersionKey];
			} else {
				fl = new List<FileSpec> ();
				fileList.Add (file.VersionKey, fl);
			}
			// No duplicate check is made, so adding the same FileSpec twice counts its size twice.
			fl.Add (file);
			m_Count++;
			m_Size += file.Size;
		}
		
		public void Delete (FileSpec file) {
			if (fileList.ContainsKey (file.VersionKey)) {
				List<FileSpec> currentList = fileList[file.VersionKey];
				// Count and Size change only when the file is found, so deleting an absent file
				// does nothing.
				if (currentList.Contains (file)) {
					currentList.Remove (file);
					m_Count--;
					m_Size -= file.Size;
					// Empty groups are dropped so that Keys lists only keys that still hold files.
					if (currentList.Count == 0) {
						fileList.Remove (file.VersionKey);
					}
				}
			}
		}
		
		public uint CRC (string VersionKey) {
			List<FileSpec> fl = fileList[VersionKey];
			return fl[0].CRC;
		}

		public long FileSize (string VersionKey) {
			List<FileSpec> fl = fileList[VersionKey];
			return fl[0].Size;
		}
		
		public string FileName (string VersionKey) {
			List<FileSpec> fl = fileList[VersionKey];
			return fl[0].Name;
		}

		public bool ContainsKey (string VersionKey) {
			return fileList.ContainsKey (VersionKey);
		}
		
		public IEnumerable<string> Keys {
			get { return fileList.Keys; }
		}
		
		public IEnumerable<FileSpec> Files {
			get {
				foreach (string Key in fileList.Keys) {
					foreach (FileSpec Fspec in fileList[Key]) {
						// The setting is read on each enumeration, so a later change affects later
						// loops.
						if (!Fspec.IsPOIRatingFile || Program.SharePOIRatings.Equals ("Y")) {
							yield return Fspec;
						}
					}
				}
			}
		}
		
		public IEnumerable<FileSpec> this [string VersionKey] {
			get {
				return fileList [VersionKey].AsEnumerable ();
			}
		}

		public void Clear () {
			fileList.Clear ();
			m_Count = 0;
			m_Size = 0;
		}
	}
}
