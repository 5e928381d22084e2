namespace DevExpress.Web.ASPxRichEdit.Internal {
	using DevExpress.Web;
	/// <summary>
	/// Helpers shared by the ribbon tabs and groups.
	/// </summary>
	public static class RichEditRibbonHelper {
		/// <summary>
		/// Drops the '&amp;' mnemonic markers from a caption, so "&amp;Home" becomes "Home".
		/// </summary>
		public static string ClearAmpersand(string text) {
			return text == null ? null : text.Replace("&", string.Empty);
		}
		public static RibbonControl GetRibbonControl(RibbonGroup group) {
			return group.Ribbon;
		}
	}
	/// <summary>
	/// Resolves a ribbon image by name in the sprite of the ribbon's icon set; a group outside a
	/// ribbon uses the default icon set. An empty name gives an empty image.
	/// </summary>
	public class RichEditRibbonImagesHelper {
		public ItemImagePropertiesBase GetImage(RibbonControl ribbon, string imageName) {
			ItemImagePropertiesBase image = new ItemImagePropertiesBase();
			if(string.IsNullOrEmpty(imageName))
				return image;
			MenuIconSetType iconSet = ribbon != null ? ribbon.IconSet : MenuIconSetType.NotSet;
			RichEditRibbonImages images = new RichEditRibbonImages();
			image.IconID = images.CategoryDictionary[iconSet] + "/" + imageName;
			image.SpriteName = images.SpriteNameDictionary[iconSet];
			return image;
		}
	}
}
