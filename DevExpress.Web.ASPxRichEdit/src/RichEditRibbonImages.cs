/*
 * Supplies the pieces a rich-text editor's ribbon and context menu are built from. A partial
 * images class maps each menu icon set to an image category and a sprite name. A popup menu item
 * keeps its settings in the base collection item's property store and turns itself and its child
 * items into nested hashtables. Abstract tab and group bases, and a context tab category, fall
 * back to virtual defaults whenever the user has not set a name, access key, image or color. Tabs
 * and groups strip ampersands from their caption text when constructed with one.
 */
namespace DevExpress.Web.ASPxRichEdit {
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Drawing;
	using System.Drawing.Imaging;
	using System.Web;
	using DevExpress.Utils;
	using System.Drawing.Design;
	using DevExpress.Web;
	using DevExpress.Web.Internal;
	using DevExpress.Web.ASPxRichEdit.Internal;
	public partial class RichEditRibbonImages : DevExpress.Web.Internal.ControlRibbonImages {
		/// <summary>
		/// Both dictionaries must already hold an instance before the Initialize methods below run.
		/// Each Initialize method can run only once per instance, because Dictionary.Add throws on
		/// a duplicate key.
		/// </summary>
		internal readonly Dictionary<MenuIconSetType, string> CategoryDictionary;
		internal readonly Dictionary<MenuIconSetType, string> SpriteNameDictionary;
		protected override string GetDefaultSpriteName() {
			return RibbonRESpriteName;
		}
		/// <summary>
		/// Several icon sets share one category: NotSet, Colored and ColoredLight all map to
		/// "Icons", and both SVG variants map to "SVGIcon".
		/// </summary>
		void InitializeCategories() {
			CategoryDictionary.Add(MenuIconSetType.NotSet, "Icons");
			CategoryDictionary.Add(MenuIconSetType.Colored, "Icons");
			CategoryDictionary.Add(MenuIconSetType.ColoredLight, "Icons");
			CategoryDictionary.Add(MenuIconSetType.GrayScaled, "GIcons");
			CategoryDictionary.Add(MenuIconSetType.GrayScaledWithWhiteHottrack, "GWIcons");
			CategoryDictionary.Add(MenuIconSetType.GrayScaledWithWhiteText, "GWTIcons");
			CategoryDictionary.Add(MenuIconSetType.SVG, "SVGIcon");
			CategoryDictionary.Add(MenuIconSetType.SVGWhite, "SVGIcon");
		}
		/// <summary>
		/// The two SVG entries depend on the backward-compatibility flag. When
		/// UseSvgTagToRenderSvgIcons is false, the RibbonRE SVG sprite names are used; otherwise
		/// the newer SVG sprite names are used.
		/// </summary>
		void InitializeSpriteNames() {
			SpriteNameDictionary.Add(MenuIconSetType.NotSet, RibbonRESpriteName);
			SpriteNameDictionary.Add(MenuIconSetType.Colored, RibbonRESpriteName);
			SpriteNameDictionary.Add(MenuIconSetType.ColoredLight, RibbonRESpriteName);
			SpriteNameDictionary.Add(MenuIconSetType.GrayScaled, RibbonREGSpriteName);
			SpriteNameDictionary.Add(MenuIconSetType.GrayScaledWithWhiteHottrack, RibbonREGWSpriteName);
			SpriteNameDictionary.Add(MenuIconSetType.GrayScaledWithWhiteText, RibbonREGWTSpriteName);
			if(!ASPxWebControl.BackwardCompatibility.UseSvgTagToRenderSvgIcons) {
				SpriteNameDictionary.Add(MenuIconSetType.SVG, RibbonRESVGSpriteName);
				SpriteNameDictionary.Add(MenuIconSetType.SVGWhite, RibbonREWTSVGSpriteName);
			} else {
				SpriteNameDictionary.Add(MenuIconSetType.SVG, SVGSpriteNewName);
				SpriteNameDictionary.Add(MenuIconSetType.SVGWhite, WTSVGSpriteNewName);
			}
		}
	}
	public class RichEditPopupMenuItem : CollectionItem {
		List<RichEditPopupMenuItem> items = new List<RichEditPopupMenuItem>();
		public RichEditPopupMenuItem()
			: base() {
		}
		public RichEditPopupMenuItem(string text)
			: this(text, string.Empty) {
		}
		/// <summary>
		/// The one-argument constructor passes an empty command name here. The parameterless
		/// constructor runs first, so the child list already exists.
		/// </summary>
		public RichEditPopupMenuItem(string text, string commandName)
			: this() {
			this.Text = text;
			this.CommandName = commandName;
		}
		[DevExpressWebASPxRichEditLocalizedDescription("RichEditPopupMenuItemText")]
		[Localizable(true)]
		public string Text {
			// Reads from the base property store; an empty string is the default for an unset
			// value.
			get { return GetStringProperty("Text", ""); }
			set { SetStringProperty("Text", "", value); }
		}
		[DevExpressWebASPxRichEditLocalizedDescription("RichEditPopupMenuItemCommandName")]
		[Localizable(false)]
		public string CommandName {
			get { return GetStringProperty("CommandName", ""); }
			set { SetStringProperty("CommandName", "", value); }
		}
		[DevExpressWebASPxRichEditLocalizedDescription("RichEditPopupMenuItemImageName")]
		[Localizable(false)]
		public string ImageName {
			get { return GetStringProperty("ImageName", ""); }
			set { SetStringProperty("ImageName", "", value); }
		}
		[DevExpressWebASPxRichEditLocalizedDescription("RichEditPopupMenuItemBeginGroup")]
		public bool BeginGroup {
			get { return GetBoolProperty("BeginGroup", false); }
			set { SetBoolProperty("BeginGroup", false, value); }
		}
		[DevExpressWebASPxRichEditLocalizedDescription("RichEditPopupMenuItemCheckedGroupName")]
		[Localizable(false)]
		public string CheckedGroupName {
			get { return GetStringProperty("CheckedGroupName", ""); }
			set { SetStringProperty("CheckedGroupName", "", value); }
		}
		[DevExpressWebASPxRichEditLocalizedDescription("RichEditPopupMenuItemItems")]
		public List<RichEditPopupMenuItem> Items {
			get { return items; }
		}
		/// <summary>
		/// Copies the child tree deeply. The item's own list is cleared, then each source child is
		/// rebuilt through a recursive Assign, so the two trees share no child objects. A source of
		/// another type gets only the base assignment.
		/// </summary>
		public override void Assign(CollectionItem source) {
			base.Assign(source);
			RichEditPopupMenuItem item = source as RichEditPopupMenuItem;
			if(item != null) {
				Text = item.Text;
				CommandName = item.CommandName;
				ImageName = item.ImageName;
				BeginGroup = item.BeginGroup;
				CheckedGroupName = item.CheckedGroupName;
				Items.Clear();
				foreach(RichEditPopupMenuItem child in item.Items) {
					RichEditPopupMenuItem copy = new RichEditPopupMenuItem();
					copy.Assign(child);
					Items.Add(copy);
				}
			}
		}
		public override String ToString() {
			return Text;
		}
		/// <summary>
		/// Builds the shape that is serialized for the client. "name" and "text" are always
		/// present. "beginGroup", "imageName" and "groupName" appear only when set. "items" holds
		/// one hashtable per child, built recursively. Example: text "Copy", command "copy", no
		/// image, no children gives name "copy", text "Copy" and an empty items list.
		/// </summary>
		internal protected System.Collections.Hashtable Serialize() {
			System.Collections.Hashtable result = new System.Collections.Hashtable();
			result["name"] = CommandName;
			result["text"] = Text;
			if(BeginGroup) {
				result["beginGroup"] = true;
			}
			if(!String.IsNullOrEmpty(ImageName)) {
				result["imageName"] = ImageName;
			}
			if(!String.IsNullOrEmpty(CheckedGroupName)) {
				result["groupName"] = CheckedGroupName;
			}
			if(Items != null) {
				List<System.Collections.Hashtable> itemsToSerialize = new List<System.Collections.Hashtable>();
				foreach(RichEditPopupMenuItem item in Items) {
					itemsToSerialize.Add(item.Serialize());
				}
				result["items"] = itemsToSerialize;
			}
			return result;
		}
	}
	public abstract class RERTab : RibbonTab {
		public RERTab()
			: base() {
		}
		public RERTab(string text) {
			// Ampersands are removed from the caption before it is stored as the tab text.
			this.Text = RichEditRibbonHelper.ClearAmpersand(text);
		}
		protected virtual string DefaultName { get { return string.Empty; } }
		protected virtual string DefaultAccessKey { get { return string.Empty; } }
		[System.ComponentModel.Browsable(false)]
		public string Name {
			get { return base.Name; }
			set { base.Name = value; }
		}
		/// <summary>
		/// The tab name is always "re" plus the default name. A DefaultName of "Home" gives
		/// "reHome"; an empty default gives just "re".
		/// </summary>
		protected override string GetName() {
			return string.Format("re{0}", DefaultName);
		}
		public override string ToString() {
			// The generated name is shown in parentheses only for tabs that define a default name.
			if(!string.IsNullOrEmpty(DefaultName))
				return string.Format("{0} ({1})", base.ToString(), GetName());
			return base.ToString();
		}
		protected override string GetAccessKey() {
			// An access key set explicitly wins; otherwise the subclass default is used, which may
			// be empty.
			if(!string.IsNullOrEmpty(AccessKey))
				return base.GetAccessKey();
			return DefaultAccessKey;
		}
	}
	public abstract class RERGroup : RibbonGroup {
		RichEditRibbonImagesHelper ribbonImagesHelper;
		/// <summary>
		/// GetName uses the integer value of this command as the group's name.
		/// </summary>
		protected abstract RichEditClientCommand Command { get; }
		public RERGroup()
			: base() {
		}
		public RERGroup(string text)
			: this(text, false) {
		}
		public RERGroup(string text, bool showDialogBoxLauncher) {
			this.Text = RichEditRibbonHelper.ClearAmpersand(text);
			this.ShowDialogBoxLauncher = showDialogBoxLauncher;
		}
		internal virtual RichEditRibbonImagesHelper CreateRichEditRibbonImagesHelper() {
			return new RichEditRibbonImagesHelper();
		}
		/// <summary>
		/// Created on first access through the virtual factory, so a subclass can supply its own
		/// helper.
		/// </summary>
		internal RichEditRibbonImagesHelper RibbonImagesHelper { get { if(ribbonImagesHelper == null) ribbonImagesHelper = CreateRichEditRibbonImagesHelper(); return ribbonImagesHelper; } }
		[System.ComponentModel.Browsable(false)]
		public string Name {
			get { return base.Name; }
			set { base.Name = value; }
		}
		protected virtual string DefaultImage { get { return string.Empty; } }
		protected virtual string DefaultAccessKey { get { return string.Empty; } }
		protected virtual string DefaultDialogLauncherAccessKey { get { return string.Empty; } }
		protected override string GetName() {
			// Example: a command whose underlying value is 42 gives the name "42".
			return ((int)Command).ToString();
		}
		protected override ItemImagePropertiesBase GetImage() {
			// An image set explicitly wins. Otherwise the default image name gets a "Large"
			// suffix, so "Paste" becomes "PasteLarge". With no default, an empty name is passed to
			// the helper together with the owning ribbon control.
			if(!Image.IsEmpty) return base.GetImage();
			string imageName = string.Empty;
			if(!string.IsNullOrEmpty(DefaultImage))
				imageName = DefaultImage + "Large";
			return RibbonImagesHelper.GetImage(RichEditRibbonHelper.GetRibbonControl(this), imageName);
		}
		protected override string GetAccessKey() {
			if(!string.IsNullOrEmpty(AccessKey))
				return base.GetAccessKey();
			return DefaultAccessKey;
		}
		/// <summary>
		/// Same precedence as the access key: an explicit dialog launcher key first, then the
		/// subclass default.
		/// </summary>
		protected override string GetDialogBoxLauncherAccessKey() {
			if(!string.IsNullOrEmpty(DialogBoxLauncherAccessKey))
				return base.GetDialogBoxLauncherAccessKey();
			return DefaultDialogLauncherAccessKey;
		}
	}
	public class RERContextTabCategory : RibbonContextTabCategory {
		/// <summary>
		/// The parameterless constructor resets both name and color to their defaults. The
		/// name-only constructor resets just the color. These Default properties are virtual calls
		/// made from a constructor, so any override runs before the derived constructor's body.
		/// </summary>
		public RERContextTabCategory()
			: base() {
			ResetName();
			ResetColor();
		}
		public RERContextTabCategory(string name)
			: base() {
			this.Name = name;
			ResetColor();
		}
		public RERContextTabCategory(string name, System.Drawing.Color color)
			: base() {
			this.Name = name;
			this.Color = color;
		}
		protected virtual string DefaultName { get { return string.Empty; } }
		protected virtual System.Drawing.Color DefaultColor { get { return System.Drawing.Color.Empty; } }
		[System.ComponentModel.Browsable(false)]
		public string Name {
			get { return base.Name; }
			set { base.Name = value; }
		}
		#region Serialization
		/// <summary>
		/// These follow the designer ShouldSerialize/Reset pattern: a value is persisted only when
		/// it differs from the subclass default, and Reset puts that default back.
		/// </summary>
		protected bool ShouldSerializeName() {
			return Name != DefaultName;
		}
		protected void ResetName() {
			Name = DefaultName;
		}
		protected bool ShouldSerializeColor() {
			return Color != DefaultColor;
		}
		protected void ResetColor() {
			Color = DefaultColor;
		}
		#endregion
	}
}
