/*
 * Hosts a module panel whose left side is a scrolling strip of operation buttons. GetOperationMenu
 * asks MenuPresenter for the menu groups. CreateMenu draws whatever groups it is given, such as
 * the ones GetOperationMenu returns. Each group becomes a bold caption followed by one flat button
 * per item, and every call rebuilds the strip from scratch.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using elmeTia.Controls.ModulesFormManager.BasePanel.Presenter;
using elmeTia.Controls.ModulesFormManager.BasePanel.Utilities;
using elmeTia.Controls.ModulesFormManager.BasePanel.Utilities.Menu;

namespace elmeTia.Controls.ModulesFormManager.BasePanel.View
{
    /// <summary>
    /// Panel modułu: po lewej pasek menu operacji (vruOperationMenu) z grupami i pozycjami od
    /// prezentera panelu, obok treść panelu.
    /// </summary>
    public class UC_BasePanel : XtraUserControl, I_OperationMenuGetter
    {
        protected ClP_BasePanel vrcPresenter;
        protected FlowLayoutPanel vruOperationMenu;

        public UC_BasePanel()
        {
            // Left-docked strip: flowing top-down without wrapping, plus AutoScroll, makes a menu
            // taller than the panel scroll vertically instead of starting a second column.
            vruOperationMenu = new FlowLayoutPanel
            {
                Name = "vruOperationMenu",
                Dock = DockStyle.Left,
                Width = 146,
                FlowDirection = FlowDirection.TopDown,
                WrapContents = false,
                AutoScroll = true,
                BackColor = Color.White
            };
            Controls.Add(vruOperationMenu);
        }

        public ClP_BasePanel Presenter => vrcPresenter;

        /// <summary>
        /// Source of the operation menu read by GetOperationMenu; when it is null the menu is
        /// empty.
        /// </summary>
        public ClP_BasePanel MenuPresenter { get; set; }

        /// <summary>
        /// The default returns null, which leaves the panel without a presenter; subclasses
        /// override it to supply one.
        /// </summary>
        protected virtual ClP_BasePanel CreatePresenter()
        {
            return null;
        }

        /// <summary>
        /// Menu operacji od prezentera panelu; puste, gdy panel nie ma prezentera (np. bez licencji).
        /// </summary>
        public IEnumerable<I_PanelMenuGroup> GetOperationMenu()
        {
            // A missing presenter and a null result from its CreateMenu both yield an empty
            // sequence, so callers can enumerate the result without null checks.
            return MenuPresenter?.CreateMenu() ?? Enumerable.Empty<I_PanelMenuGroup>();
        }

        /// <summary>
        /// Wypełnia pasek menu: dla każdej grupy nagłówek, pod nim przyciski jej pozycji.
        /// </summary>
        public void CreateMenu(IEnumerable<I_PanelMenuGroup> vrpGroups)
        {
            // Layout is suspended while controls are added and resumed at the end, so the strip is
            // laid out once rather than after every Add.
            vruOperationMenu.SuspendLayout();
            // Removes the previous menu, so a repeated call replaces it rather than appending a
            // second copy.
            vruOperationMenu.Controls.Clear();
            // Common width for captions and buttons is the strip width less its padding and 8 px,
            // e.g. 146 - 0 - 8 = 138 with no padding.
            int vrlWidth = vruOperationMenu.Width - vruOperationMenu.Padding.Horizontal - 8;
            foreach (var vrlGroup in vrpGroups)
            {
                // Group caption in a bold copy of the panel font, with its text at the bottom of a
                // 22 px row so it sits just above its items.
                vruOperationMenu.Controls.Add(new Label
                {
                    Text = vrlGroup.Caption,
                    Font = new Font(Font, FontStyle.Bold),
                    Width = vrlWidth,
                    Height = 22,
                    TextAlign = ContentAlignment.BottomLeft
                });
                foreach (var vrlItem in vrlGroup.Items)
                {
                    var vrlButton = new SimpleButton
                    {
                        Text = vrlItem.Caption,
                        Image = vrlItem.Icon,
                        Width = vrlWidth,
                        Height = 26,
                        FlatStyle = FlatStyle.Flat,
                        TextAlign = ContentAlignment.MiddleLeft,
                        ImageAlign = ContentAlignment.MiddleLeft,
                        TextImageRelation = TextImageRelation.ImageBeforeText
                    };
                    vrlButton.FlatAppearance.BorderSize = 0;
                    // The action is copied while the menu is built, and the click handler invokes
                    // it only when it is not null, so an item without an action gives a button
                    // that does nothing.
                    var vrlAction = vrlItem.ClickAction;
                    vrlButton.Click += (s, e) => vrlAction?.Invoke();
                    // Controls are added in order, so the top-down flow shows each caption
                    // followed by its own buttons.
                    vruOperationMenu.Controls.Add(vrlButton);
                }
            }
            vruOperationMenu.ResumeLayout();
        }
    }
}
