/*
 * A fluent builder for a panel's operation menu. The group and item creators are also the
 * resulting I_PanelMenuGroup and I_PanelMenuItem objects. AddGroup and AddItem store each new
 * creator at once, and the End methods only return the parent, so anything added appears even if
 * an End call is skipped.
 */
using System;
using System.Collections.Generic;

namespace elmeTia.Controls.ModulesFormManager.BasePanel.Utilities.Menu.Fluent
{
    /// <summary>
    /// Buduje menu operacji panelu łańcuchem wywołań:
    /// AddGroup(..).AddItem(..).SetClickAction(..).SetIcon(..).EndCreateItem().EndCreateGroup().GetOperationMenu().
    /// Grupy i pozycje są w kolejności dodania.
    /// </summary>
    public class Cl_OperationMenuCreator
    {
        private readonly List<I_PanelMenuGroup> vrcGroups = new List<I_PanelMenuGroup>();

        public Cl_GroupCreator AddGroup(string vrpCaption)
        {
            var vrlGroup = new Cl_GroupCreator(this, vrpCaption);
            // The group joins the menu here, in order of addition, before any of its items are
            // added.
            vrcGroups.Add(vrlGroup);
            return vrlGroup;
        }

        public IEnumerable<I_PanelMenuGroup> GetOperationMenu()
        {
            // The array fixes the list of groups as it is now, but each group's Items stays live,
            // so items added later still show up.
            return vrcGroups.ToArray();
        }

        public class Cl_GroupCreator : I_PanelMenuGroup
        {
            private readonly Cl_OperationMenuCreator vrcOwner;
            private readonly List<I_PanelMenuItem> vrcItems = new List<I_PanelMenuItem>();

            internal Cl_GroupCreator(Cl_OperationMenuCreator vrpOwner, string vrpCaption)
            {
                vrcOwner = vrpOwner;
                Caption = vrpCaption;
            }

            public string Caption { get; }

            /// <summary>
            /// This exposes the live item list, in order of addition.
            /// </summary>
            public IEnumerable<I_PanelMenuItem> Items => vrcItems;

            public Cl_ItemCreator AddItem(string vrpCaption)
            {
                var vrlItem = new Cl_ItemCreator(this, vrpCaption);
                vrcItems.Add(vrlItem);
                return vrlItem;
            }

            public Cl_OperationMenuCreator EndCreateGroup() => vrcOwner;
        }

        public class Cl_ItemCreator : I_PanelMenuItem
        {
            private readonly Cl_GroupCreator vrcGroup;

            internal Cl_ItemCreator(Cl_GroupCreator vrpGroup, string vrpCaption)
            {
                vrcGroup = vrpGroup;
                Caption = vrpCaption;
            }

            public string Caption { get; }

            public System.Drawing.Image Icon { get; private set; }

            /// <summary>
            /// ClickAction and Icon stay null unless their setters are called.
            /// </summary>
            public Action ClickAction { get; private set; }

            public Cl_ItemCreator SetClickAction(Action vrpAction)
            {
                ClickAction = vrpAction;
                return this;
            }

            public Cl_ItemCreator SetIcon(System.Drawing.Image vrpIcon)
            {
                Icon = vrpIcon;
                return this;
            }

            /// <summary>
            /// Returns the owning group so that more items can be added to it.
            /// </summary>
            public Cl_GroupCreator EndCreateItem() => vrcGroup;
        }
    }
}
