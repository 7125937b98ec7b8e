/*
 * Holds one name and link pair; the name is checked by Validator on construction and on each key
 * change, while the link is stored as given.
 */
using BriveZo.Core.Win;

internal sealed class Entry {
	private string name;
	private string link;
	public Entry(string name, string link) {
		SetKey(name);
		SetValue(link);
	}
	public string GetKey() {
		return name;
	}
	public void SetKey(string value) {
		Validator.ArgumentNotNullOrEmpty(value, ResourceText.GetAvatarDictionaryProfileName());
		name = value;
	}
	public string GetValue() {
		return link;
	}
	public void SetValue(string value) {
		link = value;
	}
}
