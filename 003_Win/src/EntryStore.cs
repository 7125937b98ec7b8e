/*
 * Keeps name and link entries in memory and saves or loads them as text lines of the form
 * name=link. Set updates the link of an entry whose name matches ignoring case, or else appends a
 * new one, so names stay unique apart from case. Loading sends each parsed line through Set, so a
 * later line with the same name overwrites an earlier one. Load clears the list first, and if
 * reading fails it clears it again before rethrowing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

using BriveZo.Core.Win;

[System.Reflection.DefaultMember("Item")]
internal sealed class EntryStore {
	private ICollection<Entry> profiles;
	public EntryStore() {
		profiles = new System.Collections.ObjectModel.Collection<Entry>();
	}
	public EntryStore(string path)
		: this() {
		Load(path);
	}
	public Entry FindEntry(Profiles profile) {
		return FindByName(profile.ToString());
	}
	public Entry FindByName(string name) {
		// Returns null when nothing matches. The invariant-culture, case-insensitive comparison
		// makes "Home" and "HOME" find the same entry.
		return Profiles.FirstOrDefault(p => string.Equals(name, p.GetKey(), StringComparison.InvariantCultureIgnoreCase));
	}
	private ICollection<Entry> Profiles {
		get {
			return profiles;
		}
	}
	private void SetProfiles(ICollection<Entry> value) {
		profiles = value;
	}
	public void Save(string path) {
		Validator.ArgumentNotNullOrEmpty(path, "path");
		SaveTo(path);
	}
	public void Load(string path) {
		Validator.ArgumentNotNullOrEmpty(path, "path");
		Clear();
		if (!File.Exists(path)) {
			throw new FileNotFoundException("File path does not exist", path);
		}
		LoadFrom(path);
	}
	public void SetByObject(Profiles type, string link) {
		Set(type.ToString(), link);
	}
	public void Set(string name, string link) {
		Validator.ArgumentNotNullOrEmpty(name, ResourceText.GetAvatarDictionaryProfileName());
		var existProfile = FindByName(name);
		if (existProfile != null) {
			existProfile.SetValue(link);
			return;
		}
		Profiles.Add(new Entry(name, link));
	}
	public void RemoveByObject(Profiles type, string link) {
		Remove(type.ToString(), link);
	}
	public void Remove(string name, string link) {
		Validator.ArgumentNotNullOrEmpty(name, ResourceText.GetAvatarDictionaryProfileName());
		var existProfile = FindByName(name);
		if (existProfile != null) {
			Profiles.Remove(existProfile);
		}
	}
	private void Clear() {
		Profiles.Clear();
	}
	private void SaveTo(string path) {
		StreamWriter writer = null;
		try {
			// FileMode.Create replaces any existing file. If writing fails, the writer is closed
			// and the partly written file is deleted, ignoring errors from both, and then the
			// error is rethrown.
			writer = new StreamWriter(new FileStream(path, FileMode.Create));
			foreach (var profile in this.Profiles) {
				writer.WriteLine(string.Format("{0}={1}", profile.GetKey(), profile.GetValue()));
			}
			writer.Flush();
		} catch {
			if (writer != null) {
				try { writer.Close(); } catch { }
				writer = null;
			}
			try { File.Delete(path); } catch { }
			throw;
		} finally {
			if (writer != null) {
				writer.Close();
				writer.Dispose();
			}
		}
	}
	private void LoadFrom(string path) {
		TextReader reader = null;
		try {
			reader = new StreamReader(path);
			// Peek returns -1 at the end of input, which ends the loop. Lines that Parse rejects
			// are skipped.
			while (reader.Peek() != -1) {
				var profile = Parse(reader.ReadLine());
				if (profile != null) {
					Set(profile.GetKey(), profile.GetValue());
				}
			}
			reader.Close();
		} catch {
			Clear();
			throw;
		} finally {
			if (reader != null) {
				reader.Close();
				reader.Dispose();
			}
		}
	}
	private static Entry Parse(string line) {
		if (string.IsNullOrEmpty(line)) {
			return null;
		}
		var index = line.IndexOf('=');
		// An index of 0 or less rejects lines with no '=' and lines starting with one. For " a =
		// b=c ", the name becomes "a" and the link "b=c", since only the first '=' splits.
		if (index <= 0) {
			return null;
		}
		var name = line.Substring(0, index).Trim();
		var link = line.Substring(index + 1).Trim();
		// This catches names that are only whitespace, such as "  =x".
		if (string.IsNullOrEmpty(name)) {
			return null;
		}
		return new Entry(name, link);
	}
}
