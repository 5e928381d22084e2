using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using DevExpress.Web;
using DevExpress.Web.ASPxRichEdit;
using DevExpress.Web.ASPxRichEdit.Internal;
using Xunit;

namespace GarriTor.Tests.DevExpress
{
    // The ribbon reads a command's protected members; these tests read them the same way, by reflection.
    public class RichEditRibbonTests
    {
        const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        static object Get(object target, string property) => target.GetType().GetProperty(property, Members).GetValue(target);

        static object Call(object target, string method) => target.GetType().GetMethod(method, Members, null, Type.EmptyTypes, null).Invoke(target, null);

        static List<RibbonItemBase> Fill(RERDropDownCommandBase dropDown)
        {
            Call(dropDown, "FillItems");
            return dropDown.Items;
        }

        [Fact]
        public void EachKindOfCommandShowsItsCommandCaptionKeyImageAndSubGroup()
        {
            var bold = new RERFontBoldCommand(RibbonItemSize.Large);
            Assert.Equal(RichEditClientCommand.ToggleFontBold, Get(bold, "Command"));
            Assert.Equal("BarButtonItemBoldCaption", Get(bold, "DefaultText"));
            Assert.Equal("BarButtonItemBoldHint", Get(bold, "DefaultToolTip"));
            Assert.Equal("1", Get(bold, "DefaultAccessKey"));
            Assert.Equal("Bold", Get(bold, "ImageName"));
            Assert.Equal("Style", Call(bold, "GetSubGroupName"));
            Assert.Equal(false, Get(bold, "ShowText"));
            Assert.Equal(RibbonItemSize.Large, bold.Size);

            var toc = new RERInsertTableOfContentsCommand();
            Assert.Equal(RichEditClientCommand.CreateTocField, Get(toc, "Command"));
            Assert.Equal(true, Get(toc, "ShowText"));

            Assert.Equal(false, Get(new RERParagraphLineSpacingCommand(), "DefaultDropDownMode"));
            Assert.Equal(true, Get(new RERToggleCaseCommand(), "DefaultDropDownMode"));
            Assert.Equal("LayoutOptions_Inline", Get(new RERSetFloatingObjectInlineTextWrapTypeCommand(), "DefaultText"));

            var fontColor = new RERFontColorCommand();
            Assert.Equal("PickerItemColorAutomatic", Get(fontColor, "DefaultAutomaticColorItemCaption"));
            Assert.Equal(Color.Black, Get(fontColor, "DefaultAutomaticColor"));
            Assert.Equal("0", Get(fontColor, "DefaultAutomaticColorItemValue"));
            var highlight = new RERFontBackColorCommand();
            Assert.Equal("PickerItemColorNone", Get(highlight, "DefaultAutomaticColorItemCaption"));
            Assert.Equal("16777215", Get(highlight, "DefaultAutomaticColorItemValue"));

            var outlineWidth = new RERChangeFloatingObjectOutlineWidthCommand();
            var presets = (ListEditItemCollection)Get(outlineWidth, "DefaultItems");
            Assert.Equal(10, presets.Count);
            Assert.Equal("6 pt", presets[9].Text);
            Assert.Equal(120, presets[9].Value);
            outlineWidth.Items.Add("8 pt", 160);
            Assert.Null(Get(outlineWidth, "DefaultItems"));

            // Every command of the assembly can be created and has a caption.
            var commands = typeof(RERButtonCommandBase).Assembly.GetTypes()
                .Where(t => typeof(RERButtonCommandBase).IsAssignableFrom(t) && !t.IsAbstract).ToList();
            Assert.Equal(75, commands.Count);
            foreach (var type in commands)
                Assert.False(string.IsNullOrEmpty((string)Get(Activator.CreateInstance(type), "DefaultText")), type.Name);
        }

        [Fact]
        public void DropDownsFillTheirItemsInMenuOrder()
        {
            var spacing = Fill(new RERParagraphLineSpacingCommand());
            Assert.Equal(new[] { RichEditClientCommand.SetSingleParagraphSpacing, RichEditClientCommand.SetSesquialteralParagraphSpacing,
                RichEditClientCommand.SetDoubleParagraphSpacing, RichEditClientCommand.AddSpacingBeforeParagraph, RichEditClientCommand.AddSpacingAfterParagraph,
                RichEditClientCommand.RemoveSpacingBeforeParagraph, RichEditClientCommand.RemoveSpacingAfterParagraph },
                spacing.Select(i => (RichEditClientCommand)Get(i, "Command")).ToArray());

            var alignment = Fill(new RERChangeFloatingObjectAlignmentCommand());
            Assert.Equal(10, alignment.Count);
            Assert.Equal("TL", Get(alignment[0], "DefaultAccessKey"));
            Assert.IsType<RERShowLayoutOptionsFormCommand>(alignment[9]);
            Assert.True(alignment[9].BeginGroup);
            Assert.False(alignment[8].BeginGroup);

            var wrap = Fill(new RERChangeFloatingObjectTextWrapTypeCommand());
            Assert.Equal(8, wrap.Count);
            Assert.IsType<RERSetFloatingObjectInlineTextWrapTypeCommand>(wrap[0]);
            Assert.NotSame(alignment[9], wrap[7]);

            var levels = Fill(new RERAddParagraphsToTableOfContentsCommand());
            Assert.Equal(new[] { "D", "L1", "L2", "L3", "L4", "L5", "L6", "L7", "L8", "L9" }, levels.Select(i => (string)Get(i, "DefaultAccessKey")));

            var captions = Fill(new RERInsertCaptionCommand());
            Assert.Equal(new[] { RichEditClientCommand.CreateFigureCaptionField, RichEditClientCommand.CreateTableCaptionField, RichEditClientCommand.CreateEquationCaptionField },
                captions.Select(i => (RichEditClientCommand)Get(i, "Command")).ToArray());

            Assert.Equal(new[] { "F", "R", "T" }, Fill(new RERFloatingObjectBringForwardPlaceholderCommand()).Select(i => (string)Get(i, "DefaultAccessKey")));
            Assert.Equal(new[] { "B", "K", "H" }, Fill(new RERFloatingObjectSendBackwardPlaceholderCommand()).Select(i => (string)Get(i, "DefaultAccessKey")));
        }

        [Fact]
        public void PopupMenuItemTreeSerializesForTheClient()
        {
            var edit = new RichEditPopupMenuItem("Edit", "edit") { ImageName = "EditImage" };
            edit.Items.Add(new RichEditPopupMenuItem("Cut", "cut") { BeginGroup = true, CheckedGroupName = "clip" });

            var result = (Hashtable)Call(edit, "Serialize");
            Assert.Equal("edit", result["name"]);
            Assert.Equal("Edit", result["text"]);
            Assert.Equal("EditImage", result["imageName"]);
            Assert.False(result.ContainsKey("beginGroup"));
            Assert.False(result.ContainsKey("groupName"));
            var child = Assert.Single((List<Hashtable>)result["items"]);
            Assert.Equal("cut", child["name"]);
            Assert.Equal(true, child["beginGroup"]);
            Assert.Equal("clip", child["groupName"]);
            Assert.Empty((List<Hashtable>)child["items"]);

            var copy = new RichEditPopupMenuItem();
            copy.Assign(edit);
            Assert.Equal("edit", copy.CommandName);
            Assert.Equal("EditImage", copy.ImageName);
            Assert.Equal("Edit", copy.ToString());
            var copiedChild = Assert.Single(copy.Items);
            Assert.Equal("cut", copiedChild.CommandName);
            Assert.NotSame(edit.Items[0], copiedChild);
        }

        class HomeTab : RERTab
        {
            public HomeTab(string text) : base(text) { }
            protected override string DefaultName => "Home";
            protected override string DefaultAccessKey => "H";
        }

        class FontGroup : RERGroup
        {
            protected override RichEditClientCommand Command => RichEditClientCommand.ToggleFontBold;
            protected override string DefaultImage => "Paste";
            protected override string DefaultDialogLauncherAccessKey => "FN";
        }

        class PictureCategory : RERContextTabCategory
        {
            protected override string DefaultName => "Picture";
            protected override Color DefaultColor => Color.Red;
        }

        [Fact]
        public void TabsGroupsAndCategoriesResolveNamesKeysAndImages()
        {
            var tab = new HomeTab("&Home");
            Assert.Equal("Home", tab.Text);
            Assert.Equal("reHome", Call(tab, "GetName"));
            Assert.Equal("Home (reHome)", tab.ToString());
            Assert.Equal("H", Call(tab, "GetAccessKey"));
            tab.AccessKey = "X";
            Assert.Equal("X", Call(tab, "GetAccessKey"));

            var group = new FontGroup();
            Assert.Equal(((int)RichEditClientCommand.ToggleFontBold).ToString(), Call(group, "GetName"));
            Assert.Equal("FN", Call(group, "GetDialogBoxLauncherAccessKey"));
            var image = (ItemImagePropertiesBase)Call(group, "GetImage");
            Assert.Equal("Icons/PasteLarge", image.IconID);
            Assert.Equal(RichEditRibbonImages.RibbonRESpriteName, image.SpriteName);
            group.Ribbon = new RibbonControl { IconSet = MenuIconSetType.GrayScaled };
            image = (ItemImagePropertiesBase)Call(group, "GetImage");
            Assert.Equal("GIcons/PasteLarge", image.IconID);
            Assert.Equal(RichEditRibbonImages.RibbonREGSpriteName, image.SpriteName);
            group.Image.IconID = "Own";
            Assert.Same(group.Image, Call(group, "GetImage"));

            var category = new PictureCategory();
            Assert.Equal("Picture", category.Name);
            Assert.Equal(Color.Red, category.Color);
            Assert.Equal(false, Call(category, "ShouldSerializeName"));
            category.Name = "Drawing";
            Assert.Equal(true, Call(category, "ShouldSerializeName"));
            Assert.Equal(Color.Blue, new RERContextTabCategory("Table", Color.Blue).Color);
        }

        [Fact]
        public void IconSetsMapToTheirSprites()
        {
            var images = new RichEditRibbonImages();
            Assert.Equal(RichEditRibbonImages.RibbonRESpriteName, Call(images, "GetDefaultSpriteName"));
            var categories = (Dictionary<MenuIconSetType, string>)typeof(RichEditRibbonImages).GetField("CategoryDictionary", Members).GetValue(images);
            var sprites = (Dictionary<MenuIconSetType, string>)typeof(RichEditRibbonImages).GetField("SpriteNameDictionary", Members).GetValue(images);
            Assert.Equal("Icons", categories[MenuIconSetType.ColoredLight]);
            Assert.Equal("GWTIcons", categories[MenuIconSetType.GrayScaledWithWhiteText]);
            Assert.Equal("SVGIcon", categories[MenuIconSetType.SVGWhite]);
            Assert.Equal(RichEditRibbonImages.RibbonREGWSpriteName, sprites[MenuIconSetType.GrayScaledWithWhiteHottrack]);
            Assert.Equal(RichEditRibbonImages.RibbonREWTSVGSpriteName, sprites[MenuIconSetType.SVGWhite]);

            ASPxWebControl.BackwardCompatibility.UseSvgTagToRenderSvgIcons = true;
            try
            {
                sprites = (Dictionary<MenuIconSetType, string>)typeof(RichEditRibbonImages).GetField("SpriteNameDictionary", Members).GetValue(new RichEditRibbonImages());
                Assert.Equal(RichEditRibbonImages.SVGSpriteNewName, sprites[MenuIconSetType.SVG]);
                Assert.Equal(RichEditRibbonImages.WTSVGSpriteNewName, sprites[MenuIconSetType.SVGWhite]);
            }
            finally
            {
                ASPxWebControl.BackwardCompatibility.UseSvgTagToRenderSvgIcons = false;
            }
        }

        [Fact]
        public void InsertContentRequestCarriesItsResult()
        {
            var args = new InsertContentToClientEventArgs("request-1");
            EventHandler<InsertContentToClientEventArgs> handler = (s, e) => { e.Result = "<p>text</p>"; e.KeepLastParagraph = true; };
            handler(this, args);
            Assert.Equal("request-1", args.RequestId);
            Assert.Equal("<p>text</p>", args.Result);
            Assert.True(args.KeepLastParagraph);
        }

        [Fact]
        public void PropertyDescriptionsComeFromTheAssemblyResources()
        {
            var properties = TypeDescriptor.GetProperties(typeof(RichEditPopupMenuItem));
            Assert.Equal("Gets or sets the text of the menu item.", properties["Text"].Description);
            Assert.Equal("Gets the child items of the menu item.", properties["Items"].Description);
        }
    }
}
