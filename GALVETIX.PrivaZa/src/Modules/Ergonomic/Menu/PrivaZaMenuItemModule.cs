/*
 * Represents one entry of a nested menu: its icon, text, numeric Id, the user module it starts and
 * a collection of child entries. The Id drives child numbering: setting it hands the value to the
 * child collection, which builds each inserted child's Id from it. The child's own Id setter
 * passes that on down a level. ElFunSetSubmenu and ElConIf turn the entry into script objects, and
 * ModuleName is validated both when it is set and in Validate.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using GALVETIX.PrivaZa.Annotations;
using GALVETIX.PrivaZa.Attributes.References;
using GALVETIX.PrivaZa.Conditions.LogicalConditions;
using GALVETIX.PrivaZa.Functions;
using GALVETIX.PrivaZa.Functions.Mototrbo;
using GALVETIX.PrivaZa.Objects;
using GALVETIX.PrivaZa.Objects.EventArgs;
using GALVETIX.PrivaZa.Objects.Validation;
using GALVETIX.PrivaZa.Properties;

namespace GALVETIX.PrivaZa.Modules.Ergonomic.Menu
{
    /// <summary>
    /// Модуль описывает элемент подменю.
    /// </summary>
    public class PrivaZaMenuItemModule : INotifyPropertyChanged, IPrivaZaValidable, IElParent, IElChild
    {
        /// <summary>
        /// Starts empty rather than null, so Validate treats a new item as having no module
        /// reference.
        /// </summary>
        private string m_moduleName = string.Empty;
        private string m_text;
        private ushort m_id;
        private MototrboMenuIcons m_icon;
        private IElParent m_parent;
        private bool m_startModule;

        public PrivaZaMenuItemModule()
        {
            this.Items = new MenuItemsCollection(this);
        }

        /// <summary>
        /// Иконка пункта меню.
        /// </summary>
        [XmlAttribute]
        public MototrboMenuIcons Icon
        {
            get { return this.m_icon; }
            set
            {
                if (this.m_icon == value)
                    return;

                this.m_icon = value;
                this.OnPropertyChanged();
            }
        }

        /// <summary>
        /// Текст пункта меню.
        /// </summary>
        [XmlAttribute]
        public string Text
        {
            get { return this.m_text; }
            set
            {
                // Text longer than 26 characters is dropped silently with no change event; null
                // and empty are accepted.
                if (!string.IsNullOrEmpty(value) && value.Length > 26)
                    return;

                if (this.m_text == value)
                    return;

                this.m_text = value;
                this.OnPropertyChanged();
            }
        }

        /// <summary>
        /// Список элементов подменю.
        /// </summary>
        public ObservableCollection<PrivaZaMenuItemModule> Items { get; }

        /// <summary>
        /// Имя парсера, запускаемого при выборе пункта меню (не подходит для уровневых пунктов).
        /// </summary>
        [XmlAttribute, UserEventModuleReference]
        public string ModuleName
        {
            get { return this.m_moduleName; }
            set
            {
                // Unlike the other setters there is no equality check, so the change and
                // validation events fire even when the value is unchanged. An empty or null name
                // counts as valid.
                this.m_moduleName = value;
                this.OnPropertyChanged();

                if (!string.IsNullOrEmpty(this.m_moduleName))
                {
                    this.Validated?.Invoke(this,
                        new PrivaZaValidationEventArgs(PrivaZaValidationHelper.ValidateUserModuleRef(this,
                            this.m_moduleName, nameof(this.ModuleName))));
                }
                else
                {
                    this.Validated?.Invoke(this,
                        new PrivaZaValidationEventArgs(new ValidationPropertyInfo(nameof(this.ModuleName),
                        ValidationResults.Success, null)));
                }
            }
        }

        /// <summary>
        /// Признак, что для данного пункта меню определён парсер события. В этом случае определяется PrivaZaStartupModule,
        /// запускаемый при выборе данного пункта меню.
        /// </summary>
        [XmlAttribute]
        public bool StartModule
        {
            get => m_startModule;
            set
            {
                if (m_startModule == value)
                    return;

                m_startModule = value;
                this.OnPropertyChanged();
            }
        }

        /// <summary>
        /// Идентификатор в виде числа.
        /// </summary>
        [XmlAttribute]
        public ushort Id
        {
            get { return this.m_id; }
            set
            {
                if (this.m_id == value)
                    return;

                // Children added after this get Ids based on the new value; children already in
                // Items keep their old Ids.
                this.m_id = value;
                ((MenuItemsCollection)Items).SetStartId(m_id);
                this.OnPropertyChanged();
            }
        }

        /// <summary>
        /// Matches the menu entry whose ID equals this item's Id.
        /// </summary>
        internal PrivaZaConditionMenuEntryID ElConIf()
        {
            return new PrivaZaConditionMenuEntryID
            {
                EntryID = this.Id
            };
        }

        /// <summary>
        /// Lists only the direct children, copying their Id, Text and Icon; deeper levels are not
        /// included.
        /// </summary>
        internal PrivaZaFuncSetSubMenu ElFunSetSubmenu()
        {
            var subM = new PrivaZaFuncSetSubMenu();
            foreach (var item in Items)
            {
                subM.MenuItems.Add(new PrivaZaMenuItem()
                {
                    Id = item.Id,
                    Text = item.Text,
                    Icon = item.Icon
                });
            }

            return subM;
        }

        public event PrivaZaValidationEventHandler Validated;

        /// <summary>
        /// Applies the same rule as the ModuleName setter, but the result is returned inside an
        /// object-level result instead of raised as an event.
        /// </summary>
        public ValidationObjectInfo Validate()
        {
            var result = new ValidationObjectInfo(this, ValidationResults.NotValidated, null);

            if (!string.IsNullOrEmpty(m_moduleName))
            {
                result.NestedValidation(PrivaZaValidationHelper.ValidateUserModuleRef(this, m_moduleName,
                    nameof(this.ModuleName)));
            }
            else
            {
                result.NestedValidation(new ValidationPropertyInfo(nameof(this.ModuleName),
                    ValidationResults.Success, null));
            }

            return result;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        [NotifyPropertyChangedInvocator]
        void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Returns whatever SetParent last stored; the child collection calls SetParent on insert
        /// and replace.
        /// </summary>
        public IElParent GetParent()
        {
            return m_parent;
        }

        public void SetParent(IElParent parent)
        {
            m_parent = parent;
        }

        /// <summary>
        /// Keeps every child's parent and Id in line with the owning item whenever an item is
        /// inserted or replaced.
        /// </summary>
        private class MenuItemsCollection : ObservableCollection<PrivaZaMenuItemModule>
        {
            private readonly PrivaZaMenuItemModule m_module;
            /// <summary>
            /// The owner's Id, set through SetStartId; the children's Ids are built from it.
            /// </summary>
            private ushort m_topId;

            public MenuItemsCollection(PrivaZaMenuItemModule module)
            {
                this.m_module = module;
            }

            protected override void InsertItem(int index, PrivaZaMenuItemModule item)
            {
                // The check runs before the insert, so it refuses a new item only once more than
                // 32 are already held.
                if (this.Count > 32)
                    throw new ArgumentOutOfRangeException(Resources.Validation_ExceededMaxObjCount);

                item?.SetParent(this.m_module);
                set_item_id(item);
                base.InsertItem(index, item);
            }

            /// <summary>
            /// During a replace the old item is still in the collection when the free number is
            /// searched, so its number counts as taken.
            /// </summary>
            protected override void SetItem(int index, PrivaZaMenuItemModule item)
            {
                item?.SetParent(this.m_module);
                set_item_id(item);
                base.SetItem(index, item);
            }

            internal void SetStartId(ushort topId)
            {
                m_topId = topId;
            }

            private void set_item_id(PrivaZaMenuItemModule item)
            {
                // Only the low 6 bits of the parent Id are kept as its number, and bits 11-15 give
                // its level; the child is one level deeper.
                byte topId = (byte)(m_topId & 0x3F); //0000 0000 0011 1111
                byte level = (byte)((m_topId & 0xF800) >> 11); //1111 1000 0000 0000
                level++; //new level
                //find free number of item id
                byte id = 0;
                // Takes the lowest number from 0 that no existing child uses with this level and
                // parent number; if 0..31 are all taken, the loop ends at 32. Example: a parent
                // with Id 5 at level 0 gives the first child (1 << 11) | (5 << 6) | 0 = 2368 and
                // the next 2369. A parent with Id 0 gives 2048, and that child's own first child
                // is 4096.
                while (id < 32)
                {
                    var poolRes = this.FirstOrDefault(m => m.Id == (ushort)((level << 11) | (topId << 6) | id));
                    if (poolRes == null)
                        break;
                    id++;
                }

                // The Id is built afresh, whatever the incoming item held (a loaded copy holds its
                // old one). The assignment also runs the child's Id setter, which passes the new
                // Id down to the child's own collection.
                item.Id = (ushort)((level << 11) | (topId << 6) | id);
            }
        }
    }
}
