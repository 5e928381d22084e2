// Stand-in for the outside web-control library that the rich-edit ribbon commands build on (namespaces
// DevExpress.Web, DevExpress.Web.Internal, DevExpress.Utils). No such package is served. Written from the
// callers in DevExpress.Web.ASPxRichEdit and its example only: the types and members they use, as a plain item model
// (named properties kept in a property bag, ribbon tabs, groups and items) with no page host or rendering.
using System.Collections.Generic;
using System.Drawing;

namespace DevExpress.Utils {
}

namespace DevExpress.Web {
	public enum RibbonItemSize { Small, Large }

	public enum MenuIconSetType { NotSet, Colored, ColoredLight, GrayScaled, GrayScaledWithWhiteHottrack, GrayScaledWithWhiteText, SVG, SVGWhite }

	/// <summary>Item of a control's collection; a property equal to its default is not stored.</summary>
	public class CollectionItem {
		readonly Dictionary<string, object> properties = new Dictionary<string, object>();
		protected string GetStringProperty(string name, string defaultValue) {
			object value;
			return properties.TryGetValue(name, out value) ? (string)value : defaultValue;
		}
		protected void SetStringProperty(string name, string defaultValue, string value) {
			SetProperty(name, value == defaultValue, value);
		}
		protected bool GetBoolProperty(string name, bool defaultValue) {
			object value;
			return properties.TryGetValue(name, out value) ? (bool)value : defaultValue;
		}
		protected void SetBoolProperty(string name, bool defaultValue, bool value) {
			SetProperty(name, value == defaultValue, value);
		}
		void SetProperty(string name, bool isDefault, object value) {
			if(isDefault)
				properties.Remove(name);
			else
				properties[name] = value;
		}
		public virtual void Assign(CollectionItem source) {
		}
	}

	public static class ASPxWebControl {
		public static class BackwardCompatibility {
			public static bool UseSvgTagToRenderSvgIcons;
		}
	}

	/// <summary>An image of a ribbon item: an icon id within a sprite; empty when no icon id is set.</summary>
	public class ItemImagePropertiesBase {
		public string IconID { get; set; }
		public string SpriteName { get; set; }
		public bool IsEmpty { get { return string.IsNullOrEmpty(IconID); } }
	}

	public class ListEditItem {
		public ListEditItem(string text, object value) {
			Text = text;
			Value = value;
		}
		public string Text { get; private set; }
		public object Value { get; private set; }
	}

	public class ListEditItemCollection : List<ListEditItem> {
		public ListEditItem Add(string text, object value) {
			ListEditItem item = new ListEditItem(text, value);
			Add(item);
			return item;
		}
	}

	/// <summary>The ribbon control, reduced to the icon set its items' images come from.</summary>
	public class RibbonControl {
		public MenuIconSetType IconSet { get; set; }
	}

	/// <summary>Base of the items placed in a ribbon group.</summary>
	public abstract class RibbonItemBase : CollectionItem {
		public RibbonItemSize Size { get; set; }
		public bool BeginGroup { get; set; }
	}

	public class RibbonTab : CollectionItem {
		readonly List<RibbonGroup> groups = new List<RibbonGroup>();
		public List<RibbonGroup> Groups { get { return groups; } }
		public string Text { get; set; }
		public string Name { get; set; }
		public string AccessKey { get; set; }
		protected virtual string GetName() { return Name; }
		protected virtual string GetAccessKey() { return AccessKey; }
		public override string ToString() { return Text; }
	}

	public class RibbonGroup : CollectionItem {
		readonly ItemImagePropertiesBase image = new ItemImagePropertiesBase();
		readonly List<RibbonItemBase> items = new List<RibbonItemBase>();
		public List<RibbonItemBase> Items { get { return items; } }
		/// <summary>The ribbon that holds this group; null while the group is in no ribbon.</summary>
		public RibbonControl Ribbon { get; set; }
		public string Text { get; set; }
		public string Name { get; set; }
		public string AccessKey { get; set; }
		public bool ShowDialogBoxLauncher { get; set; }
		public string DialogBoxLauncherAccessKey { get; set; }
		public ItemImagePropertiesBase Image { get { return image; } }
		protected virtual string GetName() { return Name; }
		protected virtual ItemImagePropertiesBase GetImage() { return Image; }
		protected virtual string GetAccessKey() { return AccessKey; }
		protected virtual string GetDialogBoxLauncherAccessKey() { return DialogBoxLauncherAccessKey; }
	}

	public class RibbonContextTabCategory : CollectionItem {
		public string Name { get; set; }
		public Color Color { get; set; }
	}
}

namespace DevExpress.Web.Internal {
	/// <summary>Images of a control's ribbon; a control names the sprite it uses by default.</summary>
	public abstract class ControlRibbonImages {
		protected abstract string GetDefaultSpriteName();
	}
}
