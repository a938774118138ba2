/*
 * Binds a read-only grid to a sample table and keeps two custom scrollbars matched to the grid's
 * size and offset. On Load, onTaskGetList builds and binds a 20-row table, recomputes both bars
 * through changePos, then fills the task list with two groups of three records. changePos reads
 * the grid's display rectangle, preferred size and AutoScrollOffset to set each bar's visibility,
 * range, step sizes and value, and it runs again on every grid Layout and Scroll event. Dragging
 * the horizontal bar writes its value back into the grid's offset, while the vertical bar's
 * handler only repaints the bar.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Customerinfo.operateHelp;

namespace Customerinfo
{
    public class UCTest : Form
    {
        public UCTest()
        {
            // Creates every control and subscribes every handler, so anything that touches
            // dgvCustomers or either bar has to run after this call.
            InitializeComponent();
        }
        /// <summary>
        /// Bound to hscrollBar.Scroll. Example: with visible columns 1200 wide and a display width
        /// of 580, the offset can reach 620, so a bar value of 680 becomes 620. If the columns fit
        /// inside the display, the inner Math.Max gives 0 and the offset is reset to 0.
        /// </summary>
        private void hscrollBar_Scroll(object sender, EventArgs e)
        {
            // Copies the bar's value into the grid's horizontal scrolling offset, within the width
            // of the columns that lie outside the view, so only the horizontal position changes.
            dgvCustomers.HorizontalScrollingOffset = Math.Min(hscrollBar.Value, Math.Max(0, dgvCustomers.Columns.GetColumnsWidth(DataGridViewElementStates.Visible) - dgvCustomers.DisplayRectangle.Width));
            // Only marks the bar for repainting; the repaint itself happens when DoEvents below
            // processes the pending paint message.
            hscrollBar.Invalidate();
            // Processes pending window messages at once, so the bar repaints while the user is
            // still dragging rather than after the drag ends.
            Application.DoEvents();
        }
        /// <summary>
        /// Called from Load, from the grid's Layout event and from the grid's Scroll event. It
        /// keeps no state of its own and recomputes every bar property from the grid's current
        /// sizes, so repeated calls give the same result.
        /// </summary>
        private void changePos()
        {
            // The bar is shown only when the grid's visible columns are wider than the control itself;
            // the range below is still set while it is hidden.
            if (dgvCustomers.Columns.GetColumnsWidth(DataGridViewElementStates.Visible) <= dgvCustomers.Width)
            {
                hscrollBar.Visible = false;
            }
            else
            {
                hscrollBar.Visible = true;
            }
            hscrollBar.Minimum = 0;
            // The range is measured in pixels of visible column width, the same unit as
            // HorizontalScrollingOffset, which hscrollBar_Scroll writes back from this bar's
            // value.
            hscrollBar.Maximum = dgvCustomers.Columns.GetColumnsWidth(DataGridViewElementStates.Visible);
            // Integer division comes first: with visible columns 1200 wide, the designer's bar width
            // of 15 and a grid width of 600, this gives 1200 / 15 + 600 = 680. The designer's
            // MinimumSize of 15 by 86 keeps the divisor above zero.
            hscrollBar.LargeChange = hscrollBar.Maximum / hscrollBar.Width + dgvCustomers.Width;
            // Overrides the designer's SmallChange of 1, so each small step moves 15 pixels.
            hscrollBar.SmallChange = 15;
            // Math.Abs turns a negative offset into a positive value, so the value never falls
            // below the Minimum of 0 set above.
            hscrollBar.Value = Math.Abs(dgvCustomers.HorizontalScrollingOffset);

            // The vertical test compares the grid's preferred height with its display height, not
            // with the control height used for the horizontal test.
            if (dgvCustomers.PreferredSize.Height <= dgvCustomers.DisplayRectangle.Height)
            {
                vscrollBar.Visible = false;
            }
            else
            {
                vscrollBar.Visible = true;
            }
            vscrollBar.Minimum = 0;
            // The vertical range is measured in pixels of the grid's preferred height rather than
            // in rows.
            vscrollBar.Maximum = dgvCustomers.PreferredSize.Height;
            // Same form as the horizontal step: a preferred height of 500 over the bar height of
            // 150 gives 3, and that is added to the display height.
            vscrollBar.LargeChange = vscrollBar.Maximum / vscrollBar.Height + dgvCustomers.DisplayRectangle.Height;
            // Overrides the designer's SmallChange of 1 for the vertical bar as well.
            vscrollBar.SmallChange = 15;
            // Takes the position from AutoScrollOffset.Y; nothing in this class assigns that
            // property.
            vscrollBar.Value = Math.Abs(dgvCustomers.AutoScrollOffset.Y);
        }
        /// <summary>
        /// Hooked to the grid's own Layout event, so resizing or rebinding the grid re-syncs both
        /// bars.
        /// </summary>
        private void parent_Layout(object sender, LayoutEventArgs e)
        {
            // Layout can fire many times, for example after DataSource adds columns, and each call
            // re-reads the grid's sizes.
            this.changePos();
        }
        private void vscrollBar_Scroll(object sender, EventArgs e)
        {
            // Nothing is written to the grid here; the handler only redraws the bar and pumps
            // messages.
            vscrollBar.Invalidate();
            Application.DoEvents();
        }
        /// <summary>
        /// Handles the form's Load event, so the table is bound and both bars are sized before the
        /// form is first shown.
        /// </summary>
        private void onTaskGetList(object sender, EventArgs e)
        {
            // A new table replaces dt on each Load. Columns added by name only are string columns,
            // so the integers 1 to 5 in each row are stored as text.
            dt = new DataTable();
            dt.Columns.Add("test");
            dt.Columns.Add("test2");
            dt.Columns.Add("test3");
            dt.Columns.Add("test4");
            dt.Columns.Add("test5");
            // Twenty rows at the RowTemplate height of 23 come to 460 pixels, more than the grid's
            // designed height of 179.
            for (int i = 0; i < 20; i++)
            {
                // The five values fill the five columns in order, by position.
                dt.Rows.Add(1, 2, 3, 4, 5);
            }
            // None of the five names match a designer column's DataPropertyName, so with the
            // grid's default automatic column generation they appear as extra columns.
            dgvCustomers.DataSource = dt;
            // Runs after binding because the display rectangle only grows once the new columns
            // exist.
            this.changePos();

            // Each record comes from the parameterless constructor of MD_TaskInfo, so it holds
            // only that type's defaults.
            List<MD_TaskInfo> newdata = new List<MD_TaskInfo>();
            newdata.Add(new MD_TaskInfo());
            newdata.Add(new MD_TaskInfo());
            newdata.Add(new MD_TaskInfo());
            // Two separate lists of three default records are passed, each with 0 as the second
            // argument.
            usertasklist1.addCT(newdata, 0);
            // A new list is created instead of clearing the old one, so the adds below leave the
            // list already passed to addCT untouched.
            newdata = new List<MD_TaskInfo>();
            newdata.Add(new MD_TaskInfo());
            newdata.Add(new MD_TaskInfo());
            newdata.Add(new MD_TaskInfo());
            usertasklist1.addCT(newdata, 0);
        }

        /// <summary>
        /// Bound to the grid's own Scroll event, so scrolling inside the grid also re-syncs both
        /// custom bars.
        /// </summary>
        private void dgvCustomers_Scroll(object sender, ScrollEventArgs e)
        {
            this.changePos();
        }
        /// <summary>
        /// Bound to the task list's OnSearchClick and OnSubSearchClick; clicks on task nodes do
        /// nothing here.
        /// </summary>
        private void onTaskSearchClick(object sender, EventArgs e, int nId, UTaskNode node)
        {

        }
        private void onTaskSubSearchClick(object sender, EventArgs e, int nId, USubTaskNode node)
        {

        }

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // components owns the context menu, which was created with this container, so
            // disposing it releases the menu along with the form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Runs whether or not components exists; the base Form disposal also disposes the
            // child controls in Controls.
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCTest));
            this.dgvCustomers = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewImageColumn1 = new System.Windows.Forms.DataGridViewImageColumn();
            this.dataGridViewImageColumn2 = new System.Windows.Forms.DataGridViewImageColumn();
            this.GW_J1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GW_J1_J1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GW_J1_J2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.kind = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.title = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.expert = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.xinarulex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.areaName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.createUId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.createDt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.createId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.reEditedTimes = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.applicationFormId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.selectFormId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.angle = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.result = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tcola = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.xiangmubuwei = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bumenfuzeren = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.postTrialStart = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.postTrialEnd = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.data = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.hoshiShinsa = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PaId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.user = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.hoshirm = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.hoshistatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.hoshixiugai = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.trialnewmenunew = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.stateTian = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.shenlialltimes = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.applicationSendTax = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.UploadFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.downloadFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lookfileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.usertasklist1 = new Customerinfo.operateHelp.UTaskList();
            this.vscrollBar = new Customerinfo.operateHelp.CustomScrollbar();
            this.hscrollBar = new Customerinfo.operateHelp.CustomScrollbar();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCustomers)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // vscrollBar
            // 
            this.vscrollBar.ChannelColor = System.Drawing.Color.FromArgb(((byte)(51)), ((byte)(166)), ((byte)(3)));
            this.vscrollBar.DownArrowImage = ((System.Drawing.Image)(resources.GetObject("vscrollBar.DownArrowImage")));
            this.vscrollBar.LargeChange = 10;
            this.vscrollBar.Location = new System.Drawing.Point(775, 36);
            this.vscrollBar.Maximum = 100;
            this.vscrollBar.Minimum = 0;
            this.vscrollBar.MinimumSize = new System.Drawing.Size(15, 86);
            this.vscrollBar.Name = "vscrollBar";
            this.vscrollBar.Size = new System.Drawing.Size(15, 150);
            this.vscrollBar.SmallChange = 1;
            this.vscrollBar.TabIndex = 3;
            this.vscrollBar.ThumbBottomImage = ((System.Drawing.Image)(resources.GetObject("vscrollBar.ThumbBottomImage")));
            this.vscrollBar.ThumbBottomSpanImage = ((System.Drawing.Image)(resources.GetObject("vscrollBar.ThumbBottomSpanImage")));
            this.vscrollBar.ThumbMiddleImage = ((System.Drawing.Image)(resources.GetObject("vscrollBar.ThumbMiddleImage")));
            this.vscrollBar.ThumbTopImage = ((System.Drawing.Image)(resources.GetObject("vscrollBar.ThumbTopImage")));
            this.vscrollBar.ThumbTopSpanImage = ((System.Drawing.Image)(resources.GetObject("vscrollBar.ThumbTopSpanImage")));
            this.vscrollBar.UpArrowImage = ((System.Drawing.Image)(resources.GetObject("vscrollBar.UpArrowImage")));
            this.vscrollBar.Value = 0;
            this.vscrollBar.Scroll += new System.EventHandler(this.vscrollBar_Scroll);
            // 
            // dgvCustomers
            // 
            this.dgvCustomers.AllowUserToAddRows = false;
            this.dgvCustomers.AllowUserToResizeRows = false;
            this.dgvCustomers.BackgroundColor = System.Drawing.Color.White;
            this.dgvCustomers.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvCustomers.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewImageColumn1,
            this.dataGridViewImageColumn2,
            this.GW_J1,
            this.GW_J1_J1,
            this.GW_J1_J2,
            this.kind,
            this.title,
            this.expert,
            this.xinarulex,
            this.areaName,
            this.createUId,
            this.createDt,
            this.createId,
            this.reEditedTimes,
            this.applicationFormId,
            this.selectFormId,
            this.angle,
            this.result,
            this.tcola,
            this.xiangmubuwei,
            this.bumenfuzeren,
            this.postTrialStart,
            this.postTrialEnd,
            this.data,
            this.hoshiShinsa,
            this.PaId,
            this.user,
            this.hoshirm,
            this.hoshistatus,
            this.hoshixiugai,
            this.trialnewmenunew,
            this.stateTian,
            this.shenlialltimes,
            this.applicationSendTax,
            this.dataGridViewTextBoxColumn2,
            this.dataGridViewTextBoxColumn3,
            this.dataGridViewTextBoxColumn4,
            this.dataGridViewTextBoxColumn5,
            this.dataGridViewTextBoxColumn6,
            this.dataGridViewTextBoxColumn7,
            this.dataGridViewTextBoxColumn8,
            this.dataGridViewTextBoxColumn9});
            this.dgvCustomers.ContextMenuStrip = this.contextMenuStrip1;
            this.dgvCustomers.GridColor = System.Drawing.SystemColors.AppWorkspace;
            this.dgvCustomers.Location = new System.Drawing.Point(8, 8);
            this.dgvCustomers.Name = "dgvCustomers";
            this.dgvCustomers.ReadOnly = true;
            this.dgvCustomers.RowHeadersVisible = false;
            this.dgvCustomers.RowTemplate.Height = 23;
            this.dgvCustomers.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvCustomers.Size = new System.Drawing.Size(600, 179);
            this.dgvCustomers.TabIndex = 2;
            this.dgvCustomers.Scroll += new System.Windows.Forms.ScrollEventHandler(this.dgvCustomers_Scroll);
            this.dgvCustomers.Layout += new System.Windows.Forms.LayoutEventHandler(this.parent_Layout);
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.DataPropertyName = "Test";
            this.dataGridViewTextBoxColumn1.FillWeight = 50F;
            this.dataGridViewTextBoxColumn1.HeaderText = "";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Visible = false;
            // 
            // dataGridViewImageColumn1
            // 
            this.dataGridViewImageColumn1.HeaderText = "";
            this.dataGridViewImageColumn1.Name = "dataGridViewImageColumn1";
            this.dataGridViewImageColumn1.ReadOnly = true;
            this.dataGridViewImageColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewImageColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dataGridViewImageColumn1.ToolTipText = "编  号";
            this.dataGridViewImageColumn1.Width = 50;
            // 
            // dataGridViewImageColumn2
            // 
            this.dataGridViewImageColumn2.HeaderText = "";
            this.dataGridViewImageColumn2.Name = "dataGridViewImageColumn2";
            this.dataGridViewImageColumn2.ReadOnly = true;
            this.dataGridViewImageColumn2.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewImageColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dataGridViewImageColumn2.ToolTipText = "提示";
            this.dataGridViewImageColumn2.Width = 50;
            // 
            // GW_J1
            // 
            this.GW_J1.DataPropertyName = "GW_J1";
            this.GW_J1.HeaderText = "编  号";
            this.GW_J1.Name = "GW_J1";
            this.GW_J1.ReadOnly = true;
            this.GW_J1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.GW_J1.Visible = false;
            // 
            // GW_J1_J1
            // 
            this.GW_J1_J1.DataPropertyName = "GW_J1_J1";
            this.GW_J1_J1.HeaderText = "采购计划编号";
            this.GW_J1_J1.Name = "GW_J1_J1";
            this.GW_J1_J1.ReadOnly = true;
            this.GW_J1_J1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.GW_J1_J1.Visible = false;
            // 
            // GW_J1_J2
            // 
            this.GW_J1_J2.DataPropertyName = "GW_J1_J2";
            this.GW_J1_J2.FillWeight = 50F;
            this.GW_J1_J2.HeaderText = "GW_J1_J2";
            this.GW_J1_J2.Name = "GW_J1_J2";
            this.GW_J1_J2.ReadOnly = true;
            this.GW_J1_J2.Visible = false;
            // 
            // kind
            // 
            this.kind.DataPropertyName = "kind";
            this.kind.HeaderText = "专家抽取类别";
            this.kind.Name = "kind";
            this.kind.ReadOnly = true;
            // 
            // title
            // 
            this.title.DataPropertyName = "title";
            this.title.HeaderText = "专家库";
            this.title.Name = "title";
            this.title.ReadOnly = true;
            // 
            // expert
            // 
            this.expert.DataPropertyName = "expert";
            this.expert.HeaderText = "专家";
            this.expert.Name = "expert";
            this.expert.ReadOnly = true;
            // 
            // xinarulex
            // 
            this.xinarulex.DataPropertyName = "xinarulex";
            this.xinarulex.HeaderText = "计划管理编号";
            this.xinarulex.Name = "xinarulex";
            this.xinarulex.ReadOnly = true;
            // 
            // areaName
            // 
            this.areaName.DataPropertyName = "areaName";
            this.areaName.HeaderText = "计划管理机构";
            this.areaName.Name = "areaName";
            this.areaName.ReadOnly = true;
            // 
            // createUId
            // 
            this.createUId.DataPropertyName = "createUId";
            this.createUId.HeaderText = "计划负责人";
            this.createUId.Name = "createUId";
            this.createUId.ReadOnly = true;
            // 
            // createDt
            // 
            this.createDt.DataPropertyName = "createDt";
            this.createDt.HeaderText = "创建时间";
            this.createDt.Name = "createDt";
            this.createDt.ReadOnly = true;
            // 
            // createId
            // 
            this.createId.DataPropertyName = "createId";
            this.createId.HeaderText = "创建人";
            this.createId.Name = "createId";
            this.createId.ReadOnly = true;
            // 
            // reEditedTimes
            // 
            this.reEditedTimes.DataPropertyName = "reEditedTimes";
            this.reEditedTimes.HeaderText = "申请次数";
            this.reEditedTimes.Name = "reEditedTimes";
            this.reEditedTimes.ReadOnly = true;
            // 
            // applicationFormId
            // 
            this.applicationFormId.DataPropertyName = "applicationFormId";
            this.applicationFormId.HeaderText = "使用状态";
            this.applicationFormId.Name = "applicationFormId";
            this.applicationFormId.ReadOnly = true;
            // 
            // selectFormId
            // 
            this.selectFormId.DataPropertyName = "selectFormId";
            this.selectFormId.HeaderText = "系统状态";
            this.selectFormId.Name = "selectFormId";
            this.selectFormId.ReadOnly = true;
            // 
            // angle
            // 
            this.angle.DataPropertyName = "angle";
            this.angle.HeaderText = "抽取人数";
            this.angle.Name = "angle";
            this.angle.ReadOnly = true;
            // 
            // result
            // 
            this.result.DataPropertyName = "result";
            this.result.HeaderText = "规模";
            this.result.Name = "result";
            this.result.ReadOnly = true;
            // 
            // tcola
            // 
            this.tcola.DataPropertyName = "tcola";
            this.tcola.HeaderText = "进展情况更正";
            this.tcola.Name = "tcola";
            this.tcola.ReadOnly = true;
            // 
            // xiangmubuwei
            // 
            this.xiangmubuwei.DataPropertyName = "xiangmubuwei";
            this.xiangmubuwei.HeaderText = "文本更改分析";
            this.xiangmubuwei.Name = "xiangmubuwei";
            this.xiangmubuwei.ReadOnly = true;
            // 
            // bumenfuzeren
            // 
            this.bumenfuzeren.DataPropertyName = "bumenfuzeren";
            this.bumenfuzeren.HeaderText = "特别更改";
            this.bumenfuzeren.Name = "bumenfuzeren";
            this.bumenfuzeren.ReadOnly = true;
            // 
            // postTrialStart
            // 
            this.postTrialStart.DataPropertyName = "postTrialStart";
            this.postTrialStart.HeaderText = "postTrialStart";
            this.postTrialStart.Name = "postTrialStart";
            this.postTrialStart.ReadOnly = true;
            this.postTrialStart.Visible = false;
            // 
            // postTrialEnd
            // 
            this.postTrialEnd.DataPropertyName = "postTrialEnd";
            this.postTrialEnd.HeaderText = "postTrialEnd";
            this.postTrialEnd.Name = "postTrialEnd";
            this.postTrialEnd.ReadOnly = true;
            this.postTrialEnd.Visible = false;
            // 
            // data
            // 
            this.data.DataPropertyName = "data";
            this.data.HeaderText = "data";
            this.data.Name = "data";
            this.data.ReadOnly = true;
            this.data.Visible = false;
            // 
            // hoshiShinsa
            // 
            this.hoshiShinsa.DataPropertyName = "hoshiShinsa";
            this.hoshiShinsa.HeaderText = "hoshiShinsa";
            this.hoshiShinsa.Name = "hoshiShinsa";
            this.hoshiShinsa.ReadOnly = true;
            this.hoshiShinsa.Visible = false;
            // 
            // PaId
            // 
            this.PaId.DataPropertyName = "PaId";
            this.PaId.HeaderText = "PaId";
            this.PaId.Name = "PaId";
            this.PaId.ReadOnly = true;
            this.PaId.Visible = false;
            // 
            // user
            // 
            this.user.DataPropertyName = "user";
            this.user.HeaderText = "user";
            this.user.Name = "user";
            this.user.ReadOnly = true;
            this.user.Visible = false;
            // 
            // hoshirm
            // 
            this.hoshirm.DataPropertyName = "hoshirm";
            this.hoshirm.HeaderText = "hoshirm";
            this.hoshirm.Name = "hoshirm";
            this.hoshirm.ReadOnly = true;
            this.hoshirm.Visible = false;
            // 
            // hoshistatus
            // 
            this.hoshistatus.DataPropertyName = "hoshistatus";
            this.hoshistatus.HeaderText = "hoshistatus";
            this.hoshistatus.Name = "hoshistatus";
            this.hoshistatus.ReadOnly = true;
            this.hoshistatus.Visible = false;
            // 
            // hoshixiugai
            // 
            this.hoshixiugai.DataPropertyName = "hoshixiugai";
            this.hoshixiugai.HeaderText = "hoshixiugai";
            this.hoshixiugai.Name = "hoshixiugai";
            this.hoshixiugai.ReadOnly = true;
            this.hoshixiugai.Visible = false;
            // 
            // trialnewmenunew
            // 
            this.trialnewmenunew.DataPropertyName = "trialnewmenunew";
            this.trialnewmenunew.HeaderText = "trialnewmenunew";
            this.trialnewmenunew.Name = "trialnewmenunew";
            this.trialnewmenunew.ReadOnly = true;
            this.trialnewmenunew.Visible = false;
            // 
            // stateTian
            // 
            this.stateTian.DataPropertyName = "stateTian";
            this.stateTian.HeaderText = "stateTian";
            this.stateTian.Name = "stateTian";
            this.stateTian.ReadOnly = true;
            this.stateTian.Visible = false;
            // 
            // shenlialltimes
            // 
            this.shenlialltimes.DataPropertyName = "shenlialltimes";
            this.shenlialltimes.HeaderText = "shenlialltimes";
            this.shenlialltimes.Name = "shenlialltimes";
            this.shenlialltimes.ReadOnly = true;
            this.shenlialltimes.Visible = false;
            // 
            // applicationSendTax
            // 
            this.applicationSendTax.DataPropertyName = "applicationSendTax";
            this.applicationSendTax.HeaderText = "applicationSendTax";
            this.applicationSendTax.Name = "applicationSendTax";
            this.applicationSendTax.ReadOnly = true;
            this.applicationSendTax.Visible = false;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.DataPropertyName = "班次编号";
            this.dataGridViewTextBoxColumn2.HeaderText = "班次编号";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn2.Visible = false;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.DataPropertyName = "班次名称";
            this.dataGridViewTextBoxColumn3.HeaderText = "班次名称";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            this.dataGridViewTextBoxColumn3.Visible = false;
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.DataPropertyName = "培训班级费";
            this.dataGridViewTextBoxColumn4.HeaderText = "培训班级费";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.ReadOnly = true;
            this.dataGridViewTextBoxColumn4.Visible = false;
            // 
            // dataGridViewTextBoxColumn5
            // 
            this.dataGridViewTextBoxColumn5.DataPropertyName = "Column5";
            this.dataGridViewTextBoxColumn5.HeaderText = "Column5";
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            this.dataGridViewTextBoxColumn5.ReadOnly = true;
            this.dataGridViewTextBoxColumn5.Visible = false;
            // 
            // dataGridViewTextBoxColumn6
            // 
            this.dataGridViewTextBoxColumn6.DataPropertyName = "Column6";
            this.dataGridViewTextBoxColumn6.HeaderText = "Column6";
            this.dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
            this.dataGridViewTextBoxColumn6.ReadOnly = true;
            this.dataGridViewTextBoxColumn6.Visible = false;
            // 
            // dataGridViewTextBoxColumn7
            // 
            this.dataGridViewTextBoxColumn7.DataPropertyName = "Column7";
            this.dataGridViewTextBoxColumn7.HeaderText = "Column7";
            this.dataGridViewTextBoxColumn7.Name = "dataGridViewTextBoxColumn7";
            this.dataGridViewTextBoxColumn7.ReadOnly = true;
            this.dataGridViewTextBoxColumn7.Visible = false;
            // 
            // dataGridViewTextBoxColumn8
            // 
            this.dataGridViewTextBoxColumn8.DataPropertyName = "Column8";
            this.dataGridViewTextBoxColumn8.HeaderText = "Column8";
            this.dataGridViewTextBoxColumn8.Name = "dataGridViewTextBoxColumn8";
            this.dataGridViewTextBoxColumn8.ReadOnly = true;
            this.dataGridViewTextBoxColumn8.Visible = false;
            // 
            // dataGridViewTextBoxColumn9
            // 
            this.dataGridViewTextBoxColumn9.DataPropertyName = "Column9";
            this.dataGridViewTextBoxColumn9.HeaderText = "Column9";
            this.dataGridViewTextBoxColumn9.Name = "dataGridViewTextBoxColumn9";
            this.dataGridViewTextBoxColumn9.ReadOnly = true;
            this.dataGridViewTextBoxColumn9.Visible = false;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.UploadFileToolStripMenuItem,
            this.deleteFileToolStripMenuItem,
            this.downloadFileToolStripMenuItem,
            this.lookfileToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(193, 92);
            // 
            // UploadFileToolStripMenuItem
            // 
            this.UploadFileToolStripMenuItem.Name = "上传附件";
            this.UploadFileToolStripMenuItem.Size = new System.Drawing.Size(192, 22);
            this.UploadFileToolStripMenuItem.Text = "上传附件";
            // 
            // deleteFileToolStripMenuItem
            // 
            this.deleteFileToolStripMenuItem.Name = "删除附件";
            this.deleteFileToolStripMenuItem.Size = new System.Drawing.Size(192, 22);
            this.deleteFileToolStripMenuItem.Text = "删除附件";
            // 
            // downloadFileToolStripMenuItem
            // 
            this.downloadFileToolStripMenuItem.Name = "下载附件";
            this.downloadFileToolStripMenuItem.Size = new System.Drawing.Size(192, 22);
            this.downloadFileToolStripMenuItem.Text = "下载附件";
            // 
            // lookfileToolStripMenuItem
            // 
            this.lookfileToolStripMenuItem.Name = "打开";
            this.lookfileToolStripMenuItem.Size = new System.Drawing.Size(192, 22);
            this.lookfileToolStripMenuItem.Text = "打开";
            // 
            // usertasklist1
            // 
            this.usertasklist1.ContextMenuStrip = this.contextMenuStrip1;
            this.usertasklist1.Location = new System.Drawing.Point(8, 193);
            this.usertasklist1.Name = "usertasklist1";
            this.usertasklist1.Size = new System.Drawing.Size(268, 305);
            this.usertasklist1.TabIndex = 4;
            this.usertasklist1.OnSubSearchClick += new Customerinfo.operateHelp.UTaskList.SubUserHandler(this.onTaskSubSearchClick);
            this.usertasklist1.OnSearchClick += new Customerinfo.operateHelp.UTaskList.UserHandler(this.onTaskSearchClick);
            // 
            // hscrollBar
            // 
            this.hscrollBar.ChannelColor = System.Drawing.Color.FromArgb(((byte)(51)), ((byte)(166)), ((byte)(3)));
            this.hscrollBar.DownArrowImage = ((System.Drawing.Image)(resources.GetObject("hscrollBar.DownArrowImage")));
            this.hscrollBar.LargeChange = 10;
            this.hscrollBar.Location = new System.Drawing.Point(614, 37);
            this.hscrollBar.Maximum = 100;
            this.hscrollBar.Minimum = 0;
            this.hscrollBar.MinimumSize = new System.Drawing.Size(15, 86);
            this.hscrollBar.Name = "hscrollBar";
            this.hscrollBar.Size = new System.Drawing.Size(15, 150);
            this.hscrollBar.SmallChange = 1;
            this.hscrollBar.TabIndex = 0;
            this.hscrollBar.ThumbBottomImage = ((System.Drawing.Image)(resources.GetObject("hscrollBar.ThumbBottomImage")));
            this.hscrollBar.ThumbBottomSpanImage = ((System.Drawing.Image)(resources.GetObject("hscrollBar.ThumbBottomSpanImage")));
            this.hscrollBar.ThumbMiddleImage = ((System.Drawing.Image)(resources.GetObject("hscrollBar.ThumbMiddleImage")));
            this.hscrollBar.ThumbTopImage = ((System.Drawing.Image)(resources.GetObject("hscrollBar.ThumbTopImage")));
            this.hscrollBar.ThumbTopSpanImage = ((System.Drawing.Image)(resources.GetObject("hscrollBar.ThumbTopSpanImage")));
            this.hscrollBar.UpArrowImage = ((System.Drawing.Image)(resources.GetObject("hscrollBar.UpArrowImage")));
            this.hscrollBar.Value = 0;
            this.hscrollBar.Scroll += new System.EventHandler(this.hscrollBar_Scroll);
            // 
            // UCTest
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(963, 501);
            this.Controls.Add(this.usertasklist1);
            this.Controls.Add(this.vscrollBar);
            this.Controls.Add(this.dgvCustomers);
            this.Controls.Add(this.hscrollBar);
            this.Name = "UCTest";
            this.Text = "UCTest";
            this.Load += new System.EventHandler(this.onTaskGetList);
            ((System.ComponentModel.ISupportInitialize)(this.dgvCustomers)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Shares contextMenuStrip1 with the grid, and its two click events go to the empty
        /// handlers above.
        /// </summary>
        private Customerinfo.operateHelp.UTaskList usertasklist1;

        /// <summary>
        /// Holds the table most recently bound by onTaskGetList.
        /// </summary>
        private DataTable dt;
        /// <summary>
        /// Created first in InitializeComponent and passed to the ContextMenuStrip constructor,
        /// which places the menu in this container.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Both bars are CustomScrollbars; changePos sets the range and value of both.
        /// </summary>
        private CustomScrollbar hscrollBar;
        /// <summary>
        /// Fed only by changePos; its Scroll handler writes nothing back to the grid.
        /// </summary>
        private CustomScrollbar vscrollBar;
        /// <summary>
        /// Its Layout and Scroll events drive changePos, and HorizontalScrollingOffset is the only
        /// grid property the bars write.
        /// </summary>
        private System.Windows.Forms.DataGridView dgvCustomers;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        /// <summary>
        /// This column and the next are unbound image columns, 50 pixels wide each. Both are
        /// visible, so they count toward the width that sets hscrollBar.Maximum.
        /// </summary>
        private DataGridViewImageColumn dataGridViewImageColumn1;
        private DataGridViewImageColumn dataGridViewImageColumn2;
        /// <summary>
        /// These columns bind by DataPropertyName; most of them are hidden in the designer, and
        /// only kind through bumenfuzeren plus the two image columns are visible.
        /// </summary>
        private DataGridViewTextBoxColumn GW_J1;
        private DataGridViewTextBoxColumn GW_J1_J1;
        private DataGridViewTextBoxColumn GW_J1_J2;
        private DataGridViewTextBoxColumn kind;
        private DataGridViewTextBoxColumn title;
        private DataGridViewTextBoxColumn expert;
        private DataGridViewTextBoxColumn xinarulex;
        private DataGridViewTextBoxColumn areaName;
        private DataGridViewTextBoxColumn createUId;
        private DataGridViewTextBoxColumn createDt;
        private DataGridViewTextBoxColumn createId;
        private DataGridViewTextBoxColumn reEditedTimes;
        private DataGridViewTextBoxColumn applicationFormId;
        private DataGridViewTextBoxColumn selectFormId;
        private DataGridViewTextBoxColumn angle;
        private DataGridViewTextBoxColumn result;
        private DataGridViewTextBoxColumn tcola;
        private DataGridViewTextBoxColumn xiangmubuwei;
        /// <summary>
        /// With the default column width of 100, the sixteen visible text columns from kind to here
        /// plus the two image columns total 1700 pixels. That is already wider than the 600-pixel
        /// grid, so hscrollBar is shown even before the table's columns are added.
        /// </summary>
        private DataGridViewTextBoxColumn bumenfuzeren;
        /// <summary>
        /// Hidden columns like this one are left out of GetColumnsWidth(Visible), so they change
        /// neither the bar's range nor its visibility.
        /// </summary>
        private DataGridViewTextBoxColumn postTrialStart;
        private DataGridViewTextBoxColumn postTrialEnd;
        private DataGridViewTextBoxColumn data;
        private DataGridViewTextBoxColumn hoshiShinsa;
        private DataGridViewTextBoxColumn PaId;
        private DataGridViewTextBoxColumn user;
        private DataGridViewTextBoxColumn hoshirm;
        private DataGridViewTextBoxColumn hoshistatus;
        private DataGridViewTextBoxColumn hoshixiugai;
        private DataGridViewTextBoxColumn trialnewmenunew;
        private DataGridViewTextBoxColumn stateTian;
        private DataGridViewTextBoxColumn shenlialltimes;
        private DataGridViewTextBoxColumn applicationSendTax;
        /// <summary>
        /// These hidden columns use their header text as DataPropertyName; the sample table has no
        /// column with any of these names.
        /// </summary>
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn8;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn9;
        /// <summary>
        /// Assigned to both the grid and the task list, so right-clicking either one opens the same
        /// four items.
        /// </summary>
        private ContextMenuStrip contextMenuStrip1;
        /// <summary>
        /// The four items set Name to their display text, and no Click handler is subscribed to any
        /// of them here.
        /// </summary>
        private ToolStripMenuItem UploadFileToolStripMenuItem;
        private ToolStripMenuItem deleteFileToolStripMenuItem;
        private ToolStripMenuItem downloadFileToolStripMenuItem;
        private ToolStripMenuItem lookfileToolStripMenuItem;

    }
}
