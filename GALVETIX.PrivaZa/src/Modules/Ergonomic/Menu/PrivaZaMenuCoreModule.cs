/*
 * Turns a configured menu tree into radio handlers. When the module is enabled, one start-up
 * function puts the menu header in place of a chosen built-in menu entry. The header and every
 * item that has children or a module name each get an input handler. IncludeInternal handles the
 * header first, then walks the tree depth-first through create_submenu, which calls
 * create_menu_item for each item before descending into that item's own children. An item either
 * opens a submenu, starts a user module after a delay, or stops an event's action; the last two
 * then close the menu.
 */
using System;
using System.Xml.Serialization;
using GALVETIX.PrivaZa.Functions;
using GALVETIX.PrivaZa.Functions.Mototrbo;
using GALVETIX.PrivaZa.Modules.UserModule;
using GALVETIX.PrivaZa.Objects;
using GALVETIX.PrivaZa.Objects.ElContainers;


namespace GALVETIX.PrivaZa.Modules.Ergonomic.Menu
{
  public class PrivaZaMenuCoreModule : PrivaZaConfigurationModule
  {
    public PrivaZaMenuCoreModule()
    {
      // A fresh module already has a header, parented to this module.
      m_header = new PrivaZaMenuItemModule();
      m_header.SetParent(this);
    }
    public override string TypeName
    {
      get { return "MenuCore"; }
    }

    private PrivaZaMenuItemModule m_header;

    private bool m_isEnabled;
    private MototrboMenuIds m_itemForReplace = MototrboMenuIds.Scan;

    [XmlAttribute]
    public bool IsEnabled
    {
      get { return m_isEnabled; }
      set
      {
        if (m_isEnabled != value)
        {
          m_isEnabled = value;
          OnPropertyChanged("IsEnabled");
        }
      }
    }

    [XmlAttribute]
    public MototrboMenuIds ItemForReplace
    {
      get { return m_itemForReplace; }
      set
      {
        if (m_itemForReplace != value)
        {
          m_itemForReplace = value;
          OnPropertyChanged("ItemForReplace");
        }
      }
    }

    public PrivaZaMenuItemModule Header
    {
      get { return m_header; }
      set
      {
        // Assigning the same object again does nothing: there is no re-parenting and no change
        // notification.
        if (ReferenceEquals(m_header, value))
          return;
        m_header = value;
        m_header?.SetParent(this);
        OnPropertyChanged("Header");
      }
    }


    internal override PrivaZaConfiguration IncludeInternal(PrivaZaConfiguration cfg)
    {
      if (!m_isEnabled)
        return cfg; 
      // The header's Id is overwritten on every include with the numeric value of ItemForReplace,
      // so any Id set earlier is replaced.
      m_header.Id = (ushort)m_itemForReplace;
      cfg.SwiftStartHandlers.Add(new PrivaZaFuncSetMenu() { Header = m_header.Text, Icon = m_header.Icon, ItemForReplace = m_itemForReplace });
      create_menu_item(cfg, m_header);
      create_submenu(cfg, m_header);
      return cfg;
    }

    private void create_menu_item(PrivaZaConfiguration cfg, PrivaZaMenuItemModule item)
    {
      // Items with no children and no module name get no handler at all. Because the children
      // check comes first, an item with children always opens its submenu even if it also has a
      // module name.
      if (item.Items.Count > 0 || (!String.IsNullOrEmpty(item.ModuleName)))
      {
        var menuHandler = new PrivaZaHandler
        {
          Name = CreateStrongName(item.Text),
          SwiftConditions =
            {
              item.ElConIf(),
            },
        };
        cfg.SwiftPhysicalUserInputHandlers.Add(menuHandler);
        if (item.Items.Count > 0)
        {
          menuHandler.SwiftFuns.Add(item.ElFunSetSubmenu());
        }
        else if (!String.IsNullOrEmpty(item.ModuleName))
        {
          if (item.StartModule)
          {
            // The module is not started directly; its entry-point handler is run from the pool
            // after a delay of 1001 ms.
            menuHandler.SwiftFuns.Add(new PrivaZaFuncDefferedExecuteHandlerFromPool
            {
              MilisecondsDelay = 1001,
              HandlerName = PrivaZaUserModule.GetEntryPoint(item.ModuleName),
            });
          }
          else
          {
            // Without StartModule, the module name must be a key in cfg.Events, and the item stops
            // that event's action instead of starting anything.
            PrivaZaEventModule userEvent = cfg.Events[item.ModuleName];
            menuHandler.SwiftFuns.Add(userEvent.Action.ElFunStop());
          }
          menuHandler.SwiftFuns.Add(new PrivaZaFuncCloseMenu());
        }
      }
    }

    private void create_submenu(PrivaZaConfiguration cfg, PrivaZaMenuItemModule top)
    {
      for (int i = 0; i < top.Items.Count; i++)
      {
        PrivaZaMenuItemModule item = top.Items[i];
        create_menu_item(cfg, item);
        if (item.Items != null)
        {
          create_submenu(cfg, item);
        }
      }
    }
  }
}
