/*
 * A WinForms user control that shows task nodes as a single top-down column in a FlowLayoutPanel,
 * with a custom scrollbar docked on the right. Callers add nodes through the two addCT overloads,
 * remove them by root task ID or clear them all, and find them by root task ID. Each node's click
 * and checkbox events are subscribed on add and relayed through this control's own events; root
 * clicks first update selection across all nodes and the focus fields. Every layout pass of the
 * panel resizes the scrollbar, and the scrollbar's Scroll event moves the panel.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace Customerinfo.operateHelp
{
    /// <summary>
    /// 显示待办事项列表
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    public partial class UTaskList : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Holds the same nodes that addCT puts into the panel; DelTaskByID removes from both, and
        /// ClearNode replaces it with an empty list.
        /// </summary>
        private List<UTaskNode> list;
        /// <summary>
        /// Only objTask_OnSearchClick and ClearNode set this: it becomes 1 for a click of type -2
        /// and 0 for every other click type.
        /// </summary>
        public int m_intFocusType; //用来纪录当前焦点节点是根任务节点(1)还是子任务节点(0)
        public UTaskNode m_FocusTask; //用来纪录当前焦点节点为任务节点对象
        public USubTaskNode m_FocusSub;//用来纪录当前焦点节点为子任务节点对象
        public string m_strListType; //列表类型：0搜索中，1已完成，-1全部

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private CustomScrollbar customScrollbar1;

        /// <summary>
        /// 自定义事件
        /// </summary>
        public delegate void UserHandler(object sender, EventArgs e, int intType, UTaskNode objTask);
        /// <summary>
        /// Raised after selection has been updated for every root click except type -2.
        /// </summary>
        public event UserHandler OnSearchClick;

        public delegate void SubUserHandler(object sender, EventArgs e, int intType, USubTaskNode objSubTask);
        public event SubUserHandler OnSubSearchClick;

        public delegate void CHKchange(object sender, EventArgs e, bool checkedValue, UTaskNode objSubTask);
        public event CHKchange OnCHKchange;
        /// <summary>
        /// 自定义事件-----结束
        /// </summary>

        public UTaskList()
        {
            list = new List<UTaskNode>();
            InitializeComponent();
            this.m_intFocusType = 0;
            this.m_FocusTask = null;
            this.m_FocusSub = null;
            // Subscribing an empty handler means OnCHKchange is never null when
            // objTask_OnCheckChange relays a checkbox change.
            this.OnCHKchange += new UTaskList.CHKchange(this.UTaskList_OnCheckChange);
        }

        private void UTaskList_OnCheckChange(object sender, EventArgs e, bool checkedValue, UTaskNode objSubTask)
        {
        }

        /// <summary>
        /// Adds one node. It returns 0 and adds nothing when the list has at most one entry (only
        /// the hidden root), and 1 after adding. Errors are logged, then rethrown.
        /// </summary>
        public int addCT(List<MD_TaskInfo> listTaskInfo, int type)
        {
            try
            {
                // listTaskInfo只有一个根节点，不显示该节点
                if (listTaskInfo.Count <= 1)
                    return 0;
                UTaskNode objTask = new UTaskNode(listTaskInfo, type);
                list.Add(objTask);
                objTask.OnSearchClick += new UTaskNode.UserHandler(this.objTask_OnSearchClick);
                objTask.OnSubSearchClick += new UTaskNode.SubUserHandler(this.objTask_OnSubSearchClick);
                objTask.OnCHKchange += new UTaskNode.CHKchange(this.objTask_OnCheckChange);
                this.flowLayoutPanel1.Controls.Add(objTask);
                return 1;
            }
            catch (Exception e)
            {
                ClassFileLog.WriteLog(e.Message + PublicData.STR_RETUEN);
                throw e;
            }
        }

        /// <summary>
        /// Batch overload with no minimum-count check: one node per inner list, all given the same
        /// type.
        /// </summary>
        public void addCT(List<List<MD_TaskInfo>> listAll, int type)
        {
            try
            {
                for (int i = 0; i < listAll.Count; i++)
                {
                    UTaskNode objTask = new UTaskNode(listAll[i], type);
                    list.Add(objTask);
                    objTask.OnSearchClick += new UTaskNode.UserHandler(this.objTask_OnSearchClick);
                    objTask.OnSubSearchClick += new UTaskNode.SubUserHandler(this.objTask_OnSubSearchClick);
                    objTask.OnCHKchange += new UTaskNode.CHKchange(this.objTask_OnCheckChange);
                }

                // Passes every node in list, including any added by earlier calls since the last
                // ClearNode, to the panel in a single AddRange.
                this.flowLayoutPanel1.Controls.AddRange(list.ToArray());
            }
            catch (Exception e)
            {
                ClassFileLog.WriteLog(e.Message + PublicData.STR_RETUEN);
                throw e;
            }
        }

        /// <summary>
        /// Errors here are only logged, not rethrown, so callers cannot tell whether the clear
        /// finished.
        /// </summary>
        public void ClearNode()
        {
            try
            {
                list = new List<UTaskNode>();
                // Goes from last to first because disposing a child also removes it from the
                // collection. Counting down keeps the remaining indices valid.
                for (int i = this.flowLayoutPanel1.Controls.Count - 1; i >= 0; i--)
                    this.flowLayoutPanel1.Controls[i].Dispose();
                this.flowLayoutPanel1.Controls.Clear();
                this.m_intFocusType = 0;
                this.m_FocusTask = null;
                this.m_FocusSub = null;
            }
            catch (Exception ex)
            {
                ClassFileLog.WriteLog(ex.Message + "@ UTaskList ClearNode");
            }
        }

        /// <summary>
        /// Linear search that casts every panel child to UTaskNode, relying on addCT being the only
        /// source of children. When no node has the ID, nothing changes.
        /// </summary>
        public void DelTaskByID(int ID)
        {
            try
            {
                UTaskNode objTask = null;

                for (int i = 0; i < flowLayoutPanel1.Controls.Count; i++)
                {
                    objTask = (UTaskNode)flowLayoutPanel1.Controls[i];

                    if (objTask.GetRootTaskID() == ID)
                    {
                        flowLayoutPanel1.Controls.RemoveAt(i);
                        list.Remove(objTask);
                        objTask.Dispose();
                        objTask = null;
                        // Stops at the first match, since RemoveAt has shifted the later indices.
                        break;
                    }
                }
            }
            catch (Exception e)
            {
                ClassFileLog.WriteLog(e.Message + "@ UTaskList DelTaskByID");
            }
        }

        public delegate void MyInvoke(object obj);
        /// <summary>
        /// Takes the index boxed as object so that it matches the MyInvoke signature.
        /// </summary>
        private void UpdateFunction(object e)
        {
            try
            {
                this.flowLayoutPanel1.Controls.RemoveAt((int)e);
            }
            catch (Exception ex)
            {
                ClassFileLog.WriteLog(ex.Message + "@ UTaskList DelTaskByID1");
            }
        }

        /// <summary>
        /// Returns the panel's live collection, not a copy, so callers see later adds and removals.
        /// </summary>
        public System.Windows.Forms.Control.ControlCollection Nodes
        {
            get { return flowLayoutPanel1.Controls; }
        }

        /// <summary>
        /// Returns the first node whose root task ID matches, or null when none does.
        /// </summary>
        public UTaskNode FindTaskNode(int RootTaskID)
        {
            UTaskNode objTask = null;

            try
            {
                UTaskNode objNode = null;
                foreach (UTaskNode objTmp in Nodes)
                {
                    if (objTmp.GetRootTaskID() == RootTaskID)
                    {
                        objNode = objTmp;
                        break;
                    }
                }

                objTask = objNode;
            }
            catch (Exception ex)
            {
                ClassFileLog.WriteLog(ex.Message + PublicData.STR_RETUEN);
                throw ex;
            }

            return objTask;
        }

        //根节点按钮被点击时
        private void objTask_OnSearchClick(object sender, EventArgs e, int intType, UTaskNode objTask)
        {
            try
            {
                // Type 2 extends the selection from the focused node, so it falls back to a plain
                // single select when no node has focus yet.
                if (null == this.m_FocusTask && intType == 2)
                    intType = 0;

                // Types 1 and -1 toggle only the clicked node; focus moves to it only when it
                // becomes selected.
                if (intType == 1 || intType == -1)
                {
                    if (objTask.m_intIsSelected != 0)
                    {
                        objTask.SetUnSelectTask();
                    }
                    else
                    {
                        objTask.SetSelectTask();
                        this.m_FocusTask = objTask;
                    }
                }
                else if (intType == 2)
                {
                    if (objTask != this.m_FocusTask)
                    {
                        // Counts how many of the two endpoints (clicked node and focused node)
                        // have been passed. Nodes between them are selected; nodes before the
                        // first or after the second are unselected. Example: nodes A–E, focus B,
                        // click D: A is unselected, B counts 1, C is selected, D counts 2, E is
                        // unselected, then D is selected.
                        int intFound = 0;
                        for (int i = 0; i < this.flowLayoutPanel1.Controls.Count; i++)
                        {
                            UTaskNode objNode = (UTaskNode)this.flowLayoutPanel1.Controls[i];
                            if (objNode == objTask || objNode == this.m_FocusTask)
                            {
                                intFound++;
                            }
                            else if (intFound == 1)
                            {
                                if (objNode.m_intIsSelected == 0)
                                    objNode.SetSelectTask();
                            }
                            else if (objNode.m_intIsSelected == 1)
                            {
                                objNode.SetUnSelectTask();
                            }
                        }

                        if (objTask.m_intIsSelected == 0)
                            objTask.SetSelectTask();
                        this.m_FocusTask = objTask;
                    }
                }
                else
                {
                    // Any other type (for example 0 or -2) selects only the clicked node and
                    // unselects every other node.
                    for (int i = 0; i < this.flowLayoutPanel1.Controls.Count; i++)
                    {
                        UTaskNode objNode = (UTaskNode)this.flowLayoutPanel1.Controls[i];
                        if (objNode == objTask)
                        {
                            if (objTask.m_intIsSelected == 0)
                                objNode.SetSelectTask();
                        }
                        else if (objNode.m_intIsSelected == 1)
                        {
                            objNode.SetUnSelectTask();
                        }
                    }

                    this.m_FocusTask = objTask;
                }

                // Type -2 updates selection and focus but returns before OnSearchClick is raised.
                if (intType == -2)
                {
                    this.m_intFocusType = 1;
                    return;
                }

                this.m_intFocusType = 0;
                OnSearchClick(sender, e, intType, objTask);
            }
            catch (Exception ex)
            {
                ClassFileLog.WriteLog(ex.Message + PublicData.STR_RETUEN);
            }
        }

        //子节点按钮被点击时
        private void objTask_OnSubSearchClick(object sender, EventArgs e, int intType, USubTaskNode objSubTask)
        {
            // Relays sub-node clicks unchanged; no selection or focus state is touched.
            OnSubSearchClick(sender, e, intType, objSubTask);
        }

        //检查选择框状态改变时的引发的事件
        private void objTask_OnCheckChange(object sender, EventArgs e, bool checkedValue, UTaskNode objSubTask)
        {
            // Relays the node's checkbox change unchanged to subscribers of this control.
            OnCHKchange(sender, e, checkedValue, objSubTask);
        }

        private void flowLayoutPanel1_Scroll(object sender, EventArgs e)
        {
            try
            {
                // The setter takes a positive offset; the getter reports it negated, which
                // SetScrollbar undoes with Math.Abs.
                this.flowLayoutPanel1.AutoScrollPosition = new Point(0, customScrollbar1.Value);
                customScrollbar1.Invalidate();
                // Runs pending window messages so the panel can repaint between successive scroll
                // events.
                Application.DoEvents();
            }
            catch (Exception ex)
            {
                ClassFileLog.WriteLog(ex.Message + "@ UTaskList flowLayoutPanel1_Scroll");
            }
        }

        //调整滚动条
        private void flowLayoutPanel1_ControlAdded(object sender, LayoutEventArgs e)
        {
            SetScrollbar();
        }

        private void SetScrollbar()
        {
            try
            {
                // With AutoScroll on, DisplayRectangle spans all the content, so its height is the
                // full scrollable height.
                Rectangle r = this.flowLayoutPanel1.DisplayRectangle;

                Point pos = new Point(flowLayoutPanel1.AutoScrollPosition.X, flowLayoutPanel1.AutoScrollPosition.Y);

                // The scrollbar shows only when the content is taller than the visible panel.
                if (r.Height <= flowLayoutPanel1.Height)
                {
                    this.customScrollbar1.Visible = false;
                }
                else
                {
                    this.customScrollbar1.Visible = true;
                }

                customScrollbar1.Minimum = 0;
                customScrollbar1.Maximum = r.Height;
                // Integer division first. For example, content 1000 high with a scrollbar and
                // panel each 314 high gives 1000/314 = 3, plus 314, which is 317.
                customScrollbar1.LargeChange = customScrollbar1.Maximum / customScrollbar1.Height + flowLayoutPanel1.Height;
                customScrollbar1.SmallChange = 15;
                // AutoScrollPosition.Y is zero or negative once scrolled, so Math.Abs turns it
                // into the scrollbar's non-negative value.
                customScrollbar1.Value = Math.Abs(pos.Y);
            }
            catch (Exception ex)
            {
                ClassFileLog.WriteLog(ex.Message + "@ UTaskList SetScrollbar");
            }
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
        /// TopDown flow with WrapContents off keeps the nodes in one column. AutoScroll on supplies
        /// the DisplayRectangle and AutoScrollPosition that SetScrollbar reads. The panel's Layout
        /// event drives scrollbar sizing, and the scrollbar's Scroll event drives panel
        /// positioning.
        /// </summary>
        private void InitializeComponent()
        {
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.customScrollbar1 = new CustomScrollbar();
            this.SuspendLayout();
            this.flowLayoutPanel1.AutoScroll = true;
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Padding = new System.Windows.Forms.Padding(0, 0, 2, 0);
            this.flowLayoutPanel1.Size = new System.Drawing.Size(268, 314);
            this.flowLayoutPanel1.TabIndex = 0;
            this.flowLayoutPanel1.WrapContents = false;
            this.flowLayoutPanel1.Layout += new System.Windows.Forms.LayoutEventHandler(this.flowLayoutPanel1_ControlAdded);
            this.customScrollbar1.BackgroundImage = ImageSource.ImageResources.LoadImage01();
            this.customScrollbar1.ChannelColor = System.Drawing.Color.Empty;
            this.customScrollbar1.Dock = System.Windows.Forms.DockStyle.Right;
            this.customScrollbar1.DownArrowImage = ImageSource.ImageResources.LoadImage02();
            this.customScrollbar1.LargeChange = 10;
            this.customScrollbar1.Location = new System.Drawing.Point(253, 0);
            this.customScrollbar1.Maximum = 100;
            this.customScrollbar1.Minimum = 0;
            this.customScrollbar1.MinimumSize = new System.Drawing.Size(15, 92);
            this.customScrollbar1.Name = "customScrollbar1";
            this.customScrollbar1.Size = new System.Drawing.Size(15, 314);
            this.customScrollbar1.SmallChange = 1;
            this.customScrollbar1.TabIndex = 1;
            this.customScrollbar1.ThumbBottomImage = ImageSource.ImageResources.LoadImage03();
            this.customScrollbar1.ThumbBottomSpanImage = ImageSource.ImageResources.LoadImage05();
            this.customScrollbar1.ThumbMiddleImage = ImageSource.ImageResources.LoadImage04();
            this.customScrollbar1.ThumbTopImage = ImageSource.ImageResources.LoadImage07();
            this.customScrollbar1.ThumbTopSpanImage = ImageSource.ImageResources.LoadImage06();
            this.customScrollbar1.UpArrowImage = ImageSource.ImageResources.LoadImage08();
            this.customScrollbar1.Value = 0;
            this.customScrollbar1.Scroll += new System.EventHandler(this.flowLayoutPanel1_Scroll);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.customScrollbar1);
            this.Controls.Add(this.flowLayoutPanel1);
            this.Name = "UTaskList";
            this.Size = new System.Drawing.Size(268, 314);
            this.ResumeLayout(false);
        }
    }
}
