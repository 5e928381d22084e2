namespace DevExpress.Web.ASPxRichEdit.Localization {
	/// <summary>
	/// Ids of the editor's own strings.
	/// </summary>
	public enum ASPxRichEditStringId {
		LayoutOptions_Inline,
	}
	/// <summary>
	/// The editor's own strings. No translations ship with this assembly, so each id gives its name.
	/// </summary>
	public static class ASPxRichEditLocalizer {
		public static string GetString(ASPxRichEditStringId id) {
			return id.ToString();
		}
	}
}
