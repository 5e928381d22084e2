namespace DevExpress.Web.ASPxRichEdit {
	using System.Collections.Generic;
	using DevExpress.Web;
	/// <summary>
	/// The sprites of the rich-edit ribbon images, one per icon set, and the constructor that fills
	/// the category and sprite-name maps.
	/// </summary>
	public partial class RichEditRibbonImages {
		public const string RibbonRESpriteName = "RibbonRE";
		public const string RibbonREGSpriteName = "RibbonREG";
		public const string RibbonREGWSpriteName = "RibbonREGW";
		public const string RibbonREGWTSpriteName = "RibbonREGWT";
		public const string RibbonRESVGSpriteName = "RibbonRESVG";
		public const string RibbonREWTSVGSpriteName = "RibbonREWTSVG";
		public const string SVGSpriteNewName = "RibbonRESVGNew";
		public const string WTSVGSpriteNewName = "RibbonREWTSVGNew";
		public RichEditRibbonImages() {
			CategoryDictionary = new Dictionary<MenuIconSetType, string>();
			SpriteNameDictionary = new Dictionary<MenuIconSetType, string>();
			InitializeCategories();
			InitializeSpriteNames();
		}
	}
}
