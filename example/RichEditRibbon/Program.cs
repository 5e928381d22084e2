using System;
using DevExpress.Web;
using DevExpress.Web.ASPxRichEdit;
using DevExpress.Web.ASPxRichEdit.Internal;

namespace RichEditRibbon.Example
{
    /// <summary>
    /// Creates the rich-edit ribbon's tabs, groups and command items as a page host would, and prints
    /// each tab with its groups and their item counts.
    /// </summary>
    internal static class Program
    {
        private sealed class Tab : RERTab
        {
            private readonly string name;

            public Tab(string text, string name, params RERGroup[] groups) : base(text)
            {
                this.name = name;
                Groups.AddRange(groups);
            }

            protected override string DefaultName { get { return name; } }
        }

        private sealed class Group : RERGroup
        {
            public Group(string text, params RibbonItemBase[] items) : base(text)
            {
                Items.AddRange(items);
            }

            protected override RichEditClientCommand Command { get { return RichEditClientCommand.None; } }
        }

        private static int Main()
        {
            var tabs = new[]
            {
                new Tab("&Home", "Home",
                    new Group("Font", new RERFontBoldCommand(), new RERFontItalicCommand(), new RERFontUnderlineCommand(),
                        new RERFontStrikeoutCommand(), new RERFontSuperscriptCommand(), new RERFontSubscriptCommand(),
                        new RERFontColorCommand(), new RERFontBackColorCommand(), new RERToggleCaseCommand(), new RERClearFormattingCommand()),
                    new Group("Paragraph", new RERBulletedListCommand(), new RERNumberingListCommand(), new RERMultilevelListCommand(),
                        new RERDecreaseIndentCommand(), new RERIncreaseIndentCommand(), new RERShowWhitespaceCommand(),
                        new RERAlignLeftCommand(), new RERAlignCenterCommand(), new RERAlignRightCommand(), new RERAlignJustifyCommand(),
                        new RERParagraphLineSpacingCommand())),
                new Tab("&References", "References",
                    new Group("Table of Contents", new RERInsertTableOfContentsCommand(), new RERAddParagraphsToTableOfContentsCommand(),
                        new RERUpdateTableOfContentsCommand()),
                    new Group("Captions", new RERInsertCaptionCommand())),
                new Tab("F&ormat", "FloatingObjectFormat",
                    new Group("Shape Styles", new RERChangeFloatingObjectFillColor(), new RERChangeFloatingObjectOutlineColorCommand(),
                        new RERChangeFloatingObjectOutlineWidthCommand()),
                    new Group("Arrange", new RERChangeFloatingObjectTextWrapTypeCommand(), new RERChangeFloatingObjectAlignmentCommand(),
                        new RERFloatingObjectBringForwardPlaceholderCommand(), new RERFloatingObjectSendBackwardPlaceholderCommand())),
            };
            foreach (var tab in tabs)
            {
                Console.WriteLine(tab);
                foreach (var group in tab.Groups)
                    Console.WriteLine("  {0}: {1} item(s)", group.Text, group.Items.Count);
            }
            return 0;
        }
    }
}
