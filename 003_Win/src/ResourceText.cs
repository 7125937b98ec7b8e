/*
 * Gives typed access to strings in an embedded resource set, each looked up by a fixed key. All
 * lookups share one ResourceManager, which is created on first use and kept in a static field.
 * They also share an optional culture.
 */
#pragma warning disable 1591

[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
internal sealed class ResourceText {
	
	private static global::System.Resources.ResourceManager resourceMan;
	
	private static global::System.Globalization.CultureInfo resourceCulture;
	
	[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
	internal ResourceText() {
	}
	
	internal static global::System.Resources.ResourceManager GetResourceManager() {
		if (object.ReferenceEquals(resourceMan, null)) {
			// The manager reads the resources under this base name from the assembly that holds
			// this class.
			global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("BriveZo.Core.Win.Resources.Caster", typeof(ResourceText).Assembly);
			resourceMan = temp;
		}
		return resourceMan;
	}
	
	internal static global::System.Globalization.CultureInfo GetCulture() {
		return resourceCulture;
	}
	
	internal static void SetCulture(global::System.Globalization.CultureInfo value) {
		// The culture set here applies to every later lookup. While it is null, ResourceManager
		// falls back to the current UI culture.
		resourceCulture = value;
	}
	
	internal static string GetAvatarDictionaryProfileName() {
		// GetString returns null when the key is found in no culture it searches.
		return GetResourceManager().GetString("avatarDictionaryProfileName", resourceCulture);
	}
	
	internal static string GetStartProcessNotFoundMessage() {
		return GetResourceManager().GetString("startProcessNotFoundMessage", resourceCulture);
	}
	
	internal static string GetSyncUserCaptionRegex() {
		return GetResourceManager().GetString("syncUserCaptionRegex", resourceCulture);
	}
	
	internal static string GetSyncUserMessageRegex() {
		return GetResourceManager().GetString("syncUserMessageRegex", resourceCulture);
	}
	
	internal static string GetUtcDateTime() {
		return GetResourceManager().GetString("utcDateTime", resourceCulture);
	}
}

#pragma warning restore 1591
