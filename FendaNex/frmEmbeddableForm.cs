/*
 * A base Windows Forms form that derived screens extend so they can be embedded in a host. It
 * provides empty lifecycle hooks, owner-draw text helpers, centering, scroll setup and nested
 * redraw freezing. Its main job is a font-size pass. Initialize_Form_Resizing_Controls wires the
 * font labels to Make_Fonts_Larger or Make_Fonts_Smaller. Those handlers step the size held in
 * cSharedConfiguration and call Resize_Form_Controls, which walks the control tree: it rebuilds
 * fonts, sizes each control from measured text, grows enclosing panels, then centers. Every pass
 * reads the shared upper-case name lists non_resizing_controls and centered_controls.
 */
using DocumentSessionsLibrary;
using PelveTor;
using FendaNex;
using RalriRex;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace FendaNex
{
    public class frmEmbeddableForm : Form
    {
        /// <summary>
        /// Counts nested pushFreezeLayout calls. Drawing is suspended only when the count goes from
        /// 0 to 1 and resumed only when it returns to 0.
        /// </summary>
        private int freezeLayoutDepth = 0;
        /// <summary>
        /// Win32 message that turns a window's redrawing off when wParam is false and back on when
        /// it is true.
        /// </summary>
        private const int WM_SETREDRAW = 0x000B;
        /// <summary>
        /// The wParam is declared as bool so the redraw flag can be passed straight through.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern int SendMessage(IntPtr hWnd, int wMsg, bool wParam, int lParam);

        /// <summary>
        /// This class never assigns it, so the null check in Dispose skips it.
        /// </summary>
        private IContainer components = null;

        public cGlobal Global = null;

        /// <summary>
        /// Names are stored upper-case because every lookup uses ctrl.Name.ToUpper(). A listed
        /// control is not rescaled. Its children are not walked by the wiring or font passes. A
        /// listed parent panel is not grown by Scale_A_Panel.
        /// </summary>
        public List<string> non_resizing_controls;
        /// <summary>
        /// Empty by default. Derived forms add upper-case names, and Center_Controls centers every
        /// control it finds with a matching name.
        /// </summary>
        public List<string> centered_controls;
        public delSiteChanged OnSiteChanged = null;

        public frmEmbeddableForm() : base()
        {
            InitializeComponent();
            // InitializeComponent sets AutoScaleMode to Font, and this line overrides it. After
            // this, control sizes change only through the explicit font-size pass.
            this.AutoScaleMode = AutoScaleMode.None;

            non_resizing_controls = new List<string>();
            non_resizing_controls.Add("LBLFONTSMALLER");
            non_resizing_controls.Add("LBLFONTLARGER");
            // Because the workspace and controls panels are listed, the font and wiring passes
            // stop at them and never reach the controls inside.
            non_resizing_controls.Add("PNLWORKSPACE");
            non_resizing_controls.Add("PNLCONTROLS");

            centered_controls = new List<string>();
        }

        /// <summary>
        /// Default does nothing. Derived forms override whichever embed stage they need.
        /// </summary>
        public virtual void BeforeEmbed()
        {
            return;
        }
                
        public virtual void OnEmbed()
        {
            return;
        }

        public virtual void AfterEmbed()
        {
            return;
        }

        /// <summary>
        /// Receives the name of the form to be embedded next. The default returns true, and
        /// overrides can return another value to the caller.
        /// </summary>
        public virtual bool OnUnEmbed(string next_embedded_formname)
        {
            return true;
        }

        /// <summary>
        /// Called at the end of every Change_Font_Sizes call, including the recursive ones. It
        /// therefore runs once per descended container plus once for the top call of each resize.
        /// </summary>
        public virtual void OnFontChange()
        {
            return;
        }

        /// <summary>
        /// Matches names case-insensitively. Each call adds another Click handler, so calling it
        /// twice makes one click step the size twice. Font labels inside a listed container are
        /// never wired.
        /// </summary>
        public void Initialize_Form_Resizing_Controls(Control.ControlCollection controls)
        {
            foreach (Control ctrl in controls)
            {
                if (ctrl.Name.ToUpper() == "LBLFONTSMALLER")
                {
                    ctrl.Click += Make_Fonts_Smaller;
                }

                if (ctrl.Name.ToUpper() == "LBLFONTLARGER")
                {
                    ctrl.Click += Make_Fonts_Larger;
                }

                if (ctrl.HasChildren && (!non_resizing_controls.Contains(ctrl.Name.ToUpper())))
                {
                    this.Initialize_Form_Resizing_Controls(ctrl.Controls);
                }
            }
        }

        /// <summary>
        /// Selection is cleared first, so an empty list or no match leaves SelectedIndex at -1.
        /// Every item is cast to cQBEntityRef, so an item of any other type throws
        /// InvalidCastException. The first item whose Id equals key wins.
        /// </summary>
        public void SelectComboBoxByListID(ComboBox cmb, string key)
        {
            cmb.SelectedIndex = -1;
            var numitems = cmb.Items.Count;
            if (numitems > 0)
            {
                for (var i = 0; i < numitems; i++)
                {
                    var item = (cQBEntityRef)cmb.Items[i];
                    if (item.Id == key)
                    {
                        cmb.SelectedIndex = i;
                        return;
                    }
                }
            }
        }


        public void WriteLeft(DrawItemEventArgs e, Font font, Brush pencolor, string text, int x, int y)
        {
            e.Graphics.DrawString(text, font, pencolor, x, y);
        }

        /// <summary>
        /// Here x is the right edge. For text measuring 40.7 px wide and x=200, the width truncates
        /// to 40, so drawing starts at 160.
        /// </summary>
        public void WriteRight(DrawItemEventArgs e, Font font, Brush pencolor, string text, int x, int y)
        {
            SizeF size = e.Graphics.MeasureString(text, font);
            int left_x = x - (int)size.Width;
            this.WriteLeft(e, font, pencolor, text, left_x, y);
        }
               
        /// <summary>
        /// Centers only horizontally and needs a non-null Parent. With a parent 300 wide and a
        /// control 100 wide, Left becomes 100.
        /// </summary>
        public void Center_Control(Control control)
        {
            control.Left = (control.Parent.Width - control.Width) / 2;
        }

        /// <summary>
        /// Unlike the font pass, this descends into every container, including the listed ones.
        /// </summary>
        public void Center_Controls(Control.ControlCollection controls)
        {
            foreach (Control ctrl in controls)
            {
                if (centered_controls.Contains(ctrl.Name.ToUpper()) == true)
                {
                    Center_Control(ctrl);
                }

                if (ctrl.HasChildren)
                {
                    this.Center_Controls(ctrl.Controls);
                }               
            }
        }

        /// <summary>
        /// Keeps the family and style. The size is in points, the default unit of this Font
        /// constructor.
        /// </summary>
        public Font Change_Font_Size(Control ctrl, int new_size)
        {
            return new Font(ctrl.Font.FontFamily, new_size, ctrl.Font.Style);
        }


        /// <summary>
        /// Children are scaled before their own control is checked, so nested panels are grown from
        /// their contents outward. A control can hit only one branch, because the types tested here
        /// do not derive from one another.
        /// </summary>
        public void Change_Font_Sizes(Control.ControlCollection controls, int new_size)
        {
            foreach (Control ctrl in controls)
            {
                if ((ctrl.HasChildren) && (!non_resizing_controls.Contains(ctrl.Name.ToUpper())) )
                { this.Change_Font_Sizes(ctrl.Controls, new_size); }

                if (ctrl is Label && (!non_resizing_controls.Contains(ctrl.Name.ToUpper())))
                { this.Scale_A_Label(ctrl as Label, new_size); }

                if (ctrl is Button)
                {
                    // The tag is set by name match even when the button is on the non-resizing
                    // list.
                    if (ctrl.Name.ToUpper().Contains("BTNREFRESH") || ctrl.Name.ToUpper().Contains("BTNCHARGE"))
                    {
                        ctrl.Tag = "X";
                    }

                    if (!non_resizing_controls.Contains(ctrl.Name.ToUpper()))
                    { this.Scale_A_Button(ctrl as Button, new_size); }
                }

                if (ctrl is TextBox && (!non_resizing_controls.Contains(ctrl.Name.ToUpper())))
                { this.Scale_A_TextBox(ctrl as TextBox, new_size); }

                if (ctrl is DateTimePicker && (!non_resizing_controls.Contains(ctrl.Name.ToUpper())))
                { this.Scale_A_DateTimePicker(ctrl as DateTimePicker, new_size); }

                if (ctrl is ComboBox && (!non_resizing_controls.Contains(ctrl.Name.ToUpper())))
                { this.Scale_A_ComboBox(ctrl as ComboBox, new_size); }

                if (ctrl is ListBox && (!non_resizing_controls.Contains(ctrl.Name.ToUpper())))
                { this.Scale_A_ListBox(ctrl as ListBox, new_size); }

                if (ctrl is CheckBox && (!non_resizing_controls.Contains(ctrl.Name.ToUpper())))
                { this.Scale_A_CheckBox(ctrl as CheckBox, new_size); }

                if (ctrl is RadioButton && (!non_resizing_controls.Contains(ctrl.Name.ToUpper())))
                { this.Scale_A_RadioButton(ctrl as RadioButton, new_size); }

                if (ctrl is DataGridView && (!non_resizing_controls.Contains(ctrl.Name.ToUpper())))
                { this.Scale_A_DataGridView(ctrl as DataGridView, new_size); }
            }

            this.OnFontChange();
        }

        /// <summary>
        /// Width of "_" serves as the character width and height of "|" as the line height. The
        /// label's width never changes; only its height grows to fit wrapped text.
        /// </summary>
        public void Scale_A_Label(Label lbl, int new_size)
        {
            Size text_size;
            Int32 charwidth;
            Int32 heightLine;
            Int32 numLines;

            lbl.Font = this.Change_Font_Size(lbl, new_size);
            using (Graphics g = lbl.CreateGraphics())
            {
                text_size = g.MeasureString(lbl.Text, lbl.Font).ToSize();
                charwidth = g.MeasureString("_", lbl.Font).ToSize().Width;
                heightLine = g.MeasureString("|", lbl.Font).ToSize().Height;
            }
            // Usable width is the label width less four character widths. Example: text 250, label
            // 200, char 10 gives usable 160, so lines = 250/160+1 = 2 and height = 3 line heights.
            // The extra line is padding. If usable width is not positive, the label stays two
            // lines tall.
            if ((lbl.Width - (charwidth * 4)) > 0 && text_size.Width > lbl.Width - (charwidth * 4))
            {
                numLines = (text_size.Width) / (lbl.Width - (charwidth * 4)) + 1; 
                lbl.Height = (heightLine * numLines) + heightLine;
            }
            else
            {
                lbl.Height = heightLine * 2;
            }

            // The "is Panel" test also matches TableLayoutPanel and FlowLayoutPanel, which derive
            // from Panel.
            if ((lbl.Parent) is Panel)
            {
                if (non_resizing_controls.Contains(lbl.Parent.Name.ToUpper()) != true)
                {
                    this.Scale_A_Panel(lbl.Parent as Panel);
                }
            }
        }

        /// <summary>
        /// Height is two line heights and width is the text plus four character widths. For text 80
        /// and char 7, the width is 108.
        /// </summary>
        public void Scale_A_Button(Button btn, int new_size)
        {
            Size text_size;
            Int32 charwidth;
            Int32 ht;

            btn.Font = this.Change_Font_Size(btn, new_size);
            using (Graphics g = btn.CreateGraphics())
            {
                text_size = g.MeasureString(btn.Text, btn.Font).ToSize();
                charwidth = g.MeasureString("_", btn.Font).ToSize().Width;
                ht = g.MeasureString("|", btn.Font).ToSize().Height;
            }
            btn.Height = ht * 2;
            btn.Width = text_size.Width + (charwidth * 4);


            if ((btn.Parent) is Panel)
            {
                if (non_resizing_controls.Contains(btn.Parent.Name.ToUpper()) != true)
                {
                    this.Scale_A_Panel(btn.Parent as Panel);
                }
            }
        }

        /// <summary>
        /// Same as a button but with three character widths of slack.
        /// </summary>
        private void Scale_A_CheckBox(CheckBox chk, int new_size)
        {
            Size text_size;
            Int32 charwidth;
            Int32 ht;

            chk.Font = this.Change_Font_Size(chk, new_size);
            using (Graphics g = chk.CreateGraphics())
            {
                text_size = g.MeasureString(chk.Text, chk.Font).ToSize();
                charwidth = g.MeasureString("_", chk.Font).ToSize().Width;
                ht = g.MeasureString("|", chk.Font).ToSize().Height;
            }
            chk.Height = ht * 2;
            chk.Width = text_size.Width + (charwidth * 3);

            if ((chk.Parent) is Panel)
            {
                if (non_resizing_controls.Contains(chk.Parent.Name.ToUpper()) != true)
                {
                    this.Scale_A_Panel(chk.Parent as Panel);
                }
            }
        }

        /// <summary>
        /// Unlike the other sizers, this does not grow its parent panel.
        /// </summary>
        private void Scale_A_RadioButton(RadioButton rdb, int new_size)
        {
            Size text_size;
            Int32 charwidth;
            Int32 ht;

            rdb.Font = this.Change_Font_Size(rdb, new_size);
            using (Graphics g = rdb.CreateGraphics())
            {
                text_size = g.MeasureString(rdb.Text, rdb.Font).ToSize();
                charwidth = g.MeasureString("_", rdb.Font).ToSize().Width;
                ht = g.MeasureString("|", rdb.Font).ToSize().Height;
            }
            rdb.Height = ht * 2;
            rdb.Width = text_size.Width + (charwidth * 3);
        }

        /// <summary>
        /// Only the font changes. The list keeps its size, but its parent panel is still refit.
        /// </summary>
        private void Scale_A_ListBox(ListBox lbx, int new_size)
        {
            lbx.Font = this.Change_Font_Size(lbx, new_size);

            if ((lbx.Parent) is Panel)
            {
                if (non_resizing_controls.Contains(lbx.Parent.Name.ToUpper()) != true)
                {
                    this.Scale_A_Panel(lbx.Parent as Panel);
                }
            }

        }
        /// <summary>
        /// Width comes from the widest of the current text and every item's ToString(), so a long
        /// item widens the box even when it is not selected.
        /// </summary>
        private void Scale_A_ComboBox(ComboBox cmb, int new_size)
        {
            Size text_size;
            Int32 charwidth;
            Int32 ht;

            cmb.Font = this.Change_Font_Size(cmb, new_size);
            using (Graphics g = cmb.CreateGraphics())
            {
                text_size = g.MeasureString(cmb.Text, cmb.Font).ToSize();
                charwidth = g.MeasureString("_", cmb.Font).ToSize().Width;
                ht = g.MeasureString("|", cmb.Font).ToSize().Height;
                // iterate on all the item texts, get the maximum 
                foreach (Object item in cmb.Items)
                {
                    var size_item = g.MeasureString(item.ToString(), cmb.Font).ToSize().Width;
                    if(size_item > text_size.Width)
                    {
                        text_size.Width = size_item;
                    }
                }
            }
            cmb.Height = ht * 2;
            cmb.Width = text_size.Width + (charwidth * 4);

            if ((cmb.Parent) is Panel)
            {
                if (non_resizing_controls.Contains(cmb.Parent.Name.ToUpper()) != true)
                {
                    this.Scale_A_Panel(cmb.Parent as Panel);
                }
            }
        }

        /// <summary>
        /// Width is fixed at twelve character widths whatever the displayed text, and height is two
        /// line heights.
        /// </summary>
        private void Scale_A_DateTimePicker(DateTimePicker dtp, int new_size)
        {
            Size text_size;
            Int32 charwidth;
            Int32 ht;

            dtp.Font = this.Change_Font_Size(dtp, new_size);
            using (Graphics g = dtp.CreateGraphics())
            {
                text_size = g.MeasureString(dtp.Text, dtp.Font).ToSize();
                charwidth = g.MeasureString("_", dtp.Font).ToSize().Width;
                ht = g.MeasureString("|", dtp.Font).ToSize().Height;
            }
            dtp.Height = ht * 2;
            dtp.Width = charwidth * 12;
        }

        /// <summary>
        /// Keeps the box's size in proportion to its font. The size is expressed in old character
        /// units and then converted back with the new font's units.
        /// </summary>
        private void Scale_A_TextBox(TextBox txt, int new_size)
        {
            Int32 charwidth;
            Int32 ht;
            float ht_ratio;
            float charwidth_ratio;

            using (Graphics g = txt.CreateGraphics())
            {
                charwidth = g.MeasureString("_", txt.Font).ToSize().Width;
                ht = g.MeasureString("|", txt.Font).ToSize().Height;
            }
            // Example: height 20 with an old line height of 15 gives a ratio of 1.333. If the new
            // line height is 18, the new height is 24.
            ht_ratio = (float)(txt.Height) / (float)(ht);
            charwidth_ratio = (float)(txt.Width) / (float)(charwidth);

            txt.Font = this.Change_Font_Size(txt, new_size);

            using (Graphics g = txt.CreateGraphics())
            {
                charwidth = g.MeasureString("_", txt.Font).ToSize().Width;
                ht = g.MeasureString("|", txt.Font).ToSize().Height;
            }
            txt.Height = (int)(ht_ratio * ht);
            txt.Width = (int)(charwidth_ratio * charwidth);
            // Caps the width at the form's width less four new character widths, so a large font
            // cannot push the box past the form.
            if (txt.Width > (this.Width - (charwidth * 4)))
            {
                txt.Width = (this.Width - (charwidth * 4));
            }

            if ((txt.Parent) is Panel)
            {
                if (non_resizing_controls.Contains(txt.Parent.Name.ToUpper()) != true)
                {
                    this.Scale_A_Panel(txt.Parent as Panel);
                }
            }
        }

        /// <summary>
        /// Empty panel: height_top starts at H/2 and the bottom stays 0, so the height becomes
        /// 2*(H/2). That is H, or H-1 when H is odd.
        /// </summary>
        private void Scale_A_Panel(Panel pnl)
        {
            //TLP and PNL don't have fonts but the controls in them do and if they are larger we 
            //need to enlarge the PNL to contain them
            int height_top = pnl.Height / 2;
            int height_subtot = 0;
            int height_bottom = 0;

            // Controls docked Left, Right or Fill are ignored. height_top ends as the smallest Top
            // (capped at half the old height), and height_subtot as the largest bottom edge.
            foreach (Control ctrl in pnl.Controls)
            {
                //part of the adjustable height is the top margin of a control embedded in a box.
                //just get the minimum top
                if ((ctrl.Dock == DockStyle.None) || (ctrl.Dock == DockStyle.Top) || (ctrl.Dock == DockStyle.Bottom))
                {
                    if (ctrl.Top < height_top)
                    {
                        height_top = ctrl.Top;
                    }

                    if ((ctrl.Top + ctrl.Height) > height_subtot)
                    {
                        height_subtot = ctrl.Top + ctrl.Height;
                    }
                }
            }

            if (height_top > 0)
            {
                height_bottom = height_top;
            }

            // Example: controls at Top 10 height 20 and Top 40 height 30 give 70+10+10 = 90. The
            // lowest bottom is padded by the top margin twice. A negative top margin is added as
            // is, with no bottom margin.
            pnl.Height = height_subtot + height_top + height_bottom;

            // Keeps refitting ancestors upward until one is not a Panel or is on the non-resizing
            // list.
            if ((pnl.Parent) is Panel)
            {
                if (non_resizing_controls.Contains(pnl.Parent.Name.ToUpper()) != true)
                {
                    this.Scale_A_Panel(pnl.Parent as Panel);
                }
            }
        }

        /// <summary>
        /// Only the font changes; the grid keeps its size.
        /// </summary>
        private void Scale_A_DataGridView(DataGridView dgv, int new_size)
        {
            dgv.Font = this.Change_Font_Size(dgv, new_size);
        }


        /// <summary>
        /// Centering runs after scaling because it depends on the widths just changed.
        /// </summary>
        public void Resize_Form_Controls()
        {
            this.Change_Font_Sizes(this.Controls, cSharedConfiguration.Current_Font_Size);
            this.Center_Controls(this.Controls);
        }

        public void Make_Fonts_Larger(Object sender, EventArgs e)
        {
            // The limit is tested on the value held before Load refreshes it, and the step is 2.
            // So 16 goes to 18, and 17 goes to 19. The form is re-laid out even when no step is
            // taken.
            if (cSharedConfiguration.Current_Font_Size < 18)
            {
                cSharedConfiguration.Load();
                cSharedConfiguration.Current_Font_Size = 2 + cSharedConfiguration.Current_Font_Size;
                cSharedConfiguration.Save();
            }

            this.Resize_Form_Controls();
        }
        public void Make_Fonts_Smaller(Object sender, EventArgs e)
        {
            // Same pattern downward: 8 goes to 6, and 7 goes to 5.
            if (cSharedConfiguration.Current_Font_Size > 6)
            {
                cSharedConfiguration.Load();
                cSharedConfiguration.Current_Font_Size = cSharedConfiguration.Current_Font_Size - 2;
                cSharedConfiguration.Save();
            }

            this.Resize_Form_Controls();
        }

        private void frmEmbeddableForm_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter moves focus as Tab would. This handler sees keys pressed in child controls
            // only when KeyPreview is enabled.
            if(e.KeyCode == Keys.Return) { SendKeys.Send("{TAB}"); }
            
        }

        //the following freezes painting of a parent component while
        //modifications to ITS CHILDREN are made

        public static void SuspendDrawing(System.Windows.Forms.Control parent)
        {
            // Reading Handle creates the window handle if needed. Changes to children still apply
            // but are not painted.
            SendMessage(parent.Handle, WM_SETREDRAW, false, 0);
        }

        public static void ResumeDrawing(System.Windows.Forms.Control parent)
        {
            // Enabling redraw alone does not repaint, so Refresh forces the accumulated changes
            // onto the screen.
            SendMessage(parent.Handle, WM_SETREDRAW, true, 0);
            parent.Refresh();
        }

        public void pushFreezeLayout()
        {
            // Searches only the form's direct children. The ContainsKey lookup in
            // ControlCollection ignores case.
            if (freezeLayoutDepth == 0 && Controls.ContainsKey("pnlWorkSpace")) 
            { 
                SuspendDrawing(Controls["pnlWorkSpace"]); 
            }
            freezeLayoutDepth++;
        }

        public void popFreezeLayout()
        {
            // The count is clamped at zero. An extra pop at zero still calls ResumeDrawing again.
            freezeLayoutDepth = freezeLayoutDepth > 0 ? freezeLayoutDepth - 1 : 0;
            if (freezeLayoutDepth == 0 && Controls.ContainsKey("pnlWorkSpace")) 
            { 
                ResumeDrawing(Controls["pnlWorkSpace"]); 
            }
        }

        //sets up scrolling so that the given bottom right control fits in the scrolling area

        public void SetupScrollBars(TableLayoutPanel parent, Control bottom_right_control, int buffer_right = 10, int buffer_bottom = 10)
        {
            // Right and Bottom are in the coordinates of the control's own parent, so the control
            // should sit directly in parent. For Right 500 and Bottom 700, the minimum is 510 x
            // 710.
            parent.AutoScroll = true;
            parent.AutoScrollMinSize = new Size(bottom_right_control.Right + buffer_right, bottom_right_control.Bottom + buffer_bottom);

            parent.VerticalScroll.Value = 0;  //reset to top
            // Forces the new scroll size and position to take effect at once.
            parent.PerformLayout();
        }

        public void SetupScrollBars(Panel parent, Control bottom_right_control, int buffer_right = 10, int buffer_bottom = 10)
        {
            parent.AutoScroll = true;
            parent.AutoScrollMinSize = new Size(bottom_right_control.Right + buffer_right, bottom_right_control.Bottom + buffer_bottom);

            parent.VerticalScroll.Value = 0;  //reset to top
            parent.PerformLayout();
        }

        /// <summary>
        /// Unlike the panel overloads, this one neither resets the scroll position nor forces a
        /// layout.
        /// </summary>
        public void SetupScrollBars(System.Windows.Forms.Form parent, Control bottom_right_control, int buffer_right = 10, int buffer_bottom = 10)
        {
            parent.AutoScroll = true;
            parent.AutoScrollMinSize = new Size(bottom_right_control.Right + buffer_right, bottom_right_control.Bottom + buffer_bottom);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets font-based autoscaling, which the constructor then turns off, and wires the
        /// Enter-to-Tab KeyDown handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(284, 261);
            this.Name = "frmEmbeddableForm";
            this.Text = "frmEmbeddableForm";
            this.KeyDown += new KeyEventHandler(this.frmEmbeddableForm_KeyDown);
            this.ResumeLayout(false);
        }
    }
}
