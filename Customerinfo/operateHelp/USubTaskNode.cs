/*
 * A WinForms row control that shows one MD_TaskInfo as a status icon, a name cut to 16 width units
 * and two count labels, and keeps the task's TaskStatus, FinishCount and SearchCount in step with
 * what it shows. The constructor loads the row once from the task. Later changes arrive through
 * SetTaskStatus, addFinishCount and addZSFinishCount; the last two start a worker thread that only
 * posts the real update back to the UI thread with BeginInvoke. A mouse press on the row or any
 * child raises OnSearchClick with a code for the modifier keys held, and the owner marks selection
 * through SetSelectTask and SetUnSelectTask. All instances share one static status image list,
 * built by the first LoadTaskInfo.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
namespace Customerinfo.operateHelp
{
    public class USubTaskNode : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Mirrors the task's FinishCount; it is loaded by LoadTaskInfo and raised by one in
        /// MyInvokeF, and lblTotal shows it.
        /// </summary>
        private int m_intIndexSelected;
        /// <summary>
        /// Mirrors the task's SearchCount; it is loaded by LoadTaskInfo and replaced by
        /// MyZSInvokeF, and lblFinish shows it.
        /// </summary>
        private int m_intIndex;
        /// <summary>
        /// Shared by every instance and built lazily, so SetTaskStatus depends on at least one
        /// LoadTaskInfo having filled it first.
        /// </summary>
        private static System.Windows.Forms.ImageList _StateIamgeList = null;
        public MD_TaskInfo m_TaskInfo;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.PictureBox picState;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label lblTotal;
        private System.Windows.Forms.Label lblFinish;
        private System.Windows.Forms.Label lblZS;
        public System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblFinishZS;
        /// <summary>
        /// 1 while the row is drawn as selected and 0 otherwise; only SetSelectTask and
        /// SetUnSelectTask change it.
        /// </summary>
        public int m_intIsSelected = 0;
        /// <summary>
        /// intType is 0 for a plain click, 1 with Ctrl, 2 with Shift and -1 with Ctrl and Shift
        /// together, as OnSelectTask computes it.
        /// </summary>
        public delegate void UserHandler(object sender, EventArgs e, int intType, USubTaskNode objUSub);
        public event UserHandler OnSearchClick;
        public USubTaskNode(MD_TaskInfo objTaskInfo)
        {
            m_TaskInfo = null;
            m_intIndexSelected = 0;
            m_intIndex = 0;
            InitializeComponent();
            m_TaskInfo = objTaskInfo;
            // InitializeComponent must run first, because LoadTaskInfo writes into the labels and
            // picture box it creates.
            LoadTaskInfo();
        }

        private void LoadTaskInfo()
        {
            try
            {
                MD_TaskInfo objTask = this.m_TaskInfo;
                if (_StateIamgeList == null)
                {
                    _StateIamgeList = ImageHelper.GetImageListByAverage(Customerinfo.operateHelp.Properties.Resources.BitmapResource24(), 3, 2);
                }
                // Status 2 maps to image 0, status 1 to image 2, and any other value to image 1,
                // the same mapping SetTaskStatus uses.
                int taskStatus = objTask.TaskStatus;
                if (taskStatus == 2)
                {
                    this.picState.Image = _StateIamgeList.Images[0];
                }
                else
                {
                    if (taskStatus == 1)
                    {
                        this.picState.Image = _StateIamgeList.Images[2];
                    }
                    else
                    {
                        this.picState.Image = _StateIamgeList.Images[1];
                    }
                }
                // Width counts a character above 255 as two, so a name wider than 16 units, such
                // as nine CJK characters (18), is cut to at most 16 units. The full name stays in
                // Tag.
                this.lblName.Text = string_char_length(objTask.TaskName) > 16 ? GetSubString(objTask.TaskName, 0, 16) : objTask.TaskName;
                this.lblName.Tag = objTask.TaskName;
                // With no search count, lblZS takes the place at (187,5) that it shares with
                // lblFinishZS, and the count labels are hidden until MyZSInvokeF shows them again.
                if (objTask.SearchCount == 0)
                {
                    this.lblZS.Visible = true;
                    this.lblFinish.Visible = false;
                    this.lblTotal.Visible = false;
                    this.lblFinishZS.Visible = false;
                }
                this.m_intIndex = objTask.SearchCount;
                this.m_intIndexSelected = objTask.FinishCount;
                this.lblFinish.Text = this.m_intIndex.ToString();
                this.lblTotal.Text = objTask.FinishCount.ToString();
            }
            catch (Exception er)
            {
                ClassFileLog.WriteLog(er.Message + "error:100444");
            }
        }
        public void addFinishCount()
        {
            try
            {
                // The thread does no label work itself; AddFinishCountTwo only queues MyInvokeF on
                // the UI thread, so the count changes after this call returns.
                System.Threading.Thread myInvoke = new System.Threading.Thread(new System.Threading.ThreadStart(this.AddFinishCountTwo));
                myInvoke.Start();
            }
            catch (Exception er)
            {
                ClassFileLog.WriteLog(er.Message + "error:100510");
            }
        }

        public delegate void MyInvoke();

        private void AddFinishCountTwo()
        {
            try
            {
                USubTaskNode.MyInvoke myInvoke = new USubTaskNode.MyInvoke(this.MyInvokeF);
                this.lblTotal.BeginInvoke(myInvoke);
            }
            catch (Exception er)
            {
                ClassFileLog.WriteLog(er.Message + "error:100574");
            }
        }

        private void MyInvokeF()
        {
            try
            {
                // The label, the task's FinishCount and the field all move up by one together.
                // Because this runs on the UI thread, each queued call sees the previous one's
                // result.
                this.lblTotal.Text = (this.m_intIndexSelected + 1).ToString();
                this.m_TaskInfo.FinishCount = this.m_TaskInfo.FinishCount + 1;
                this.m_intIndexSelected++;
            }
            catch (Exception er)
            {
                ClassFileLog.WriteLog(er.Message + "error:100630");
            }
        }

        public void addZSFinishCount(int intZS)
        {
            try
            {
                System.Threading.Thread myInvoke = new System.Threading.Thread(new System.Threading.ParameterizedThreadStart(this.AddZSFinishCountF));
                // The boxed int is passed through unchanged to MyZSInvokeF, which converts it back
                // with Convert.ToInt32.
                myInvoke.Start(intZS);
            }
            catch (Exception er)
            {
                ClassFileLog.WriteLog(er.Message + "error:100510");
            }
        }

        public delegate void MyZSInvoke(object para);

        private void AddZSFinishCountF(object intZS)
        {
            try
            {
                USubTaskNode.MyZSInvoke myInvoke = new USubTaskNode.MyZSInvoke(this.MyZSInvokeF);
                this.lblTotal.BeginInvoke(myInvoke, new object[]
		{
			intZS
		});
            }
            catch (Exception er)
            {
                ClassFileLog.WriteLog(er.Message + "error:100574");
            }
        }

        private void MyZSInvokeF(object intZS)
        {
            try
            {
                // The value replaces the search count rather than adding to it. The next lines
                // undo the zero-count layout from LoadTaskInfo by showing the count labels and
                // hiding lblZS.
                this.m_intIndex = Convert.ToInt32(intZS);
                this.lblFinishZS.Visible = true;
                this.lblFinish.Text = Convert.ToString(this.m_intIndex);
                this.m_TaskInfo.SearchCount = this.m_intIndex;
                this.lblTotal.Visible = true;
                this.lblFinish.Visible = true;
                this.lblZS.Visible = false;
            }
            catch (Exception er)
            {
                ClassFileLog.WriteLog(er.Message + "error:100630");
            }
        }

        public void SetTaskStatus(int intType)
        {
            try
            {
                this.m_TaskInfo.TaskStatus = intType;
                // Images are picked with the same status mapping as LoadTaskInfo.
                switch (intType)
                {
                    case 1:
                        this.picState.Image = _StateIamgeList.Images[2];
                        break;
                    case 2:
                        this.picState.Image =
                            _StateIamgeList.Images[0];
                        break;
                    default:
                        this.picState.Image = _StateIamgeList.Images[1];
                        break;
                }
            }
            catch (Exception er)
            {
                ClassFileLog.WriteLog(er.Message + "error:100698");
            }
        }

        public int GetTaskStatus()
        {
            return this.m_TaskInfo.TaskStatus;
        }

        public void SetSelectTask()
        {
            try
            {
                this.m_intIsSelected = 1;
                // The unselected colour in SetUnSelectTask matches the control's own BackColor, so
                // deselecting restores the initial look.
                this.panel1.BackColor = System.Drawing.Color.FromArgb(255, 255, 203);
                this.Refresh();
            }
            catch (Exception er)
            {
                ClassFileLog.WriteLog(er.Message + "error:100760");
            }
        }

        public void SetUnSelectTask()
        {
            try
            {
                this.m_intIsSelected = 0;
                this.panel1.BackColor = System.Drawing.Color.FromArgb(200, 232, 255);
                this.Refresh();
            }
            catch (Exception er)
            {
                ClassFileLog.WriteLog(er.Message + "error:100828");
            }
        }

        public UTaskNode GetRootTask()
        {
            try
            {
                // The row is expected to sit two levels inside a UTaskNode. A missing parent or a
                // different type throws, and the error is logged and rethrown to the caller.
                return (UTaskNode)this.Parent.Parent;
            }
            catch (Exception er)
            {
                ClassFileLog.WriteLog(er.Message + "error:100894");
                throw er;
            }
        }

        public int GetSubTaskID()
        {
            return this.m_TaskInfo.ID;
        }

        public void SetFinish()
        {
            try
            {
                this.m_TaskInfo.IsFinish = 1;
            }
            catch (Exception er)
            {
                ClassFileLog.WriteLog(er.Message + "error:100952");
            }
        }

        /// <summary>
        /// Bound to MouseDown on the control, the panel and every child, so a press anywhere on the
        /// row ends up here.
        /// </summary>
        private void OnSelectTask(object sender, MouseEventArgs e)
        {
            try
            {
                int intType = 0;
                bool flag = (System.Windows.Forms.Control.ModifierKeys & Keys.Control) == Keys.Control;
                if (flag)
                {
                    intType = 1;
                }
                // With Shift held, the code becomes -1 if Ctrl was also held and 2 otherwise. Ctrl
                // alone stays 1.
                flag = ((System.Windows.Forms.Control.ModifierKeys & Keys.Shift) == Keys.Shift);
                if (flag)
                {
                    flag = (intType == 1);
                    if (flag)
                    {
                        intType = -1;
                    }
                    else
                    {
                        intType = 2;
                    }
                }
                // A subscriber is expected; with none attached, this call throws inside the try
                // and the error is only logged.
                this.OnSearchClick(sender, e, intType, this);
            }
            catch (Exception er)
            {
                ClassFileLog.WriteLog(er.Message + "error:101006");
            }
        }

        /// <summary>
        /// j is the running width, i counts characters that end within start, and k counts taken
        /// characters. For "ab中文cd" with start 0 and length 4, j runs 1, 2, 4, then 6 at the fourth
        /// character, which exceeds 4, so the result is Substring(0, 3), "ab中". If no break fires,
        /// the whole string is returned.
        /// </summary>
        public static string GetSubString(string strSub, int start, int length)//长度按一个汉字算两个英文字母
        {
            string resultstr = strSub;
            try
            {
                int i = 0;
                int j = 0;
                int k = 0;
                foreach (char tempchar in strSub)
                {
                    if (tempchar > 0 && tempchar < 255)
                        j = j + 1;
                    else j = j + 2;
                    if (j > start)
                    {
                        // The last character fits inside the window, so the rest of the string
                        // from i is kept, including this character.
                        if (j == string_char_length(strSub) && j <= length + start)
                        {
                            resultstr = strSub.Substring(i, k + 1);
                            break;
                        }
                        // This character overflows the window, so it is left out and only the k
                        // characters before it are kept.
                        if (j > length + start)
                        {
                            resultstr = strSub.Substring(i, k);
                            break;
                        }
                        k++;
                    }
                    else
                    {
                        i++;
                    }
                }
            }
            catch (Exception er)
            {
                ClassFileLog.WriteLog(er.Message + "error:101086");
                throw er;
            }
            return resultstr;
        }
        /// <summary>
        /// Returns the string length plus one for each character above 255; "ab中文" gives 4 + 2 = 6.
        /// </summary>
        private static int string_char_length(string s)
        {
            int i = 0;
            try
            {
                int t = s.Length;
                char[] t1 = s.ToCharArray();
                for (i = 0; i < t1.Length; i++)
                {
                    if (Convert.ToInt32(t1[i]) > 255)
                    {
                        t++;
                    }
                }
                return t;
            }
            catch (Exception er)
            {
                ClassFileLog.WriteLog(er.Message + "error:101146");
                throw er;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// lblZS and lblFinishZS share the point (187,5), and only lblZS starts hidden; the load
        /// and update code toggle the two labels so that one of them shows at a time.
        /// </summary>
        private void InitializeComponent()
        {
            this.picState = new System.Windows.Forms.PictureBox();
            this.lblName = new System.Windows.Forms.Label();
            this.lblTotal = new System.Windows.Forms.Label();
            this.lblFinish = new System.Windows.Forms.Label();
            this.lblZS = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblFinishZS = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.picState))
                .BeginInit();
            this.panel1.SuspendLayout();
            base.SuspendLayout();
            this.picState.Location = new System.Drawing.Point(6, 1);
            this.picState.Name = "picState";
            this.picState.Size = new System.Drawing.Size(15, 17);
            this.picState.TabIndex = 0;
            this.picState.TabStop = false;
            this.picState.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnSelectTask);
            this.lblName.AutoSize = true;
            this.lblName.Font = new System.Drawing.Font(PublicData.SYS_Font, 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblName.ForeColor = System.Drawing.Color.FromArgb(139, 139, 139);
            this.lblName.Location = new System.Drawing.Point(21, 2);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(50, 17);
            this.lblName.TabIndex = 1;
            this.lblName.Text = "aaaaaaaaaa";
            this.lblName.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnSelectTask);
            this.lblTotal.Font = new System.Drawing.Font(PublicData.SYS_Font_EN, 11f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTotal.ForeColor = System.Drawing.Color.FromArgb(139, 139, 139);
            this.lblTotal.Location = new System.Drawing.Point(132, 5);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Size = new System.Drawing.Size(58, 12);
            this.lblTotal.TabIndex = 2;
            this.lblTotal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblTotal.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnSelectTask);
            this.lblFinish.Font = new System.Drawing.Font(PublicData.SYS_Font, 11f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblFinish.ForeColor = System.Drawing.Color.FromArgb(139, 139, 139);
            this.lblFinish.Location = new System.Drawing.Point(198, 4);
            this.lblFinish.Name = "lblFinish";
            this.lblFinish.Size = new System.Drawing.Size(58, 14);
            this.lblFinish.TabIndex = 4;
            this.lblFinish.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblFinish.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnSelectTask);
            this.panel1.Controls.Add(this.picState);
            this.panel1.Controls.Add(this.lblName);
            this.panel1.Controls.Add(this.lblFinish);
            this.panel1.Controls.Add(this.lblZS);
            this.panel1.Controls.Add(this.lblTotal);
            this.panel1.Controls.Add(this.lblFinishZS);
            this.panel1.Location = new System.Drawing.Point(25, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(248, 20);
            this.panel1.TabIndex = 5;
            this.panel1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnSelectTask);
            this.lblFinishZS.AutoSize = true;
            this.lblFinishZS.BackColor = System.Drawing.Color.Transparent;
            this.lblFinishZS.ForeColor = System.Drawing.Color.FromArgb(93, 93, 93);
            this.lblFinishZS.Location = new System.Drawing.Point(187, 5);
            this.lblFinishZS.Name = "lblFinishZS";
            this.lblFinishZS.Size = new System.Drawing.Size(11, 12);
            this.lblFinishZS.TabIndex = 3;
            this.lblFinishZS.Text = "完成章数：";
            this.lblFinishZS.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnSelectTask);
            this.lblZS.AutoSize = true;
            this.lblZS.Font = new System.Drawing.Font(PublicData.SYS_Font_EN, 10f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblZS.BackColor = System.Drawing.Color.Transparent;
            this.lblZS.Location = new System.Drawing.Point(187, 5);
            this.lblZS.Name = "lblZS";
            this.lblZS.Size = new System.Drawing.Size(5, 8);
            this.lblZS.TabIndex = 6;
            this.lblZS.Text = "";
            this.lblZS.Visible = false;
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(200, 232, 255);
            base.Controls.Add(this.panel1);
            base.Margin = new System.Windows.Forms.Padding(0);
            base.Name = "USubTaskNode";
            base.Size = new System.Drawing.Size(280, 20);
            base.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnSelectTask);
            ((System.ComponentModel.ISupportInitialize)(this.picState))
                .EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            base.ResumeLayout(false);
        }
        /// <summary>
        /// Clears the shared list so that the first LoadTaskInfo in the process builds it.
        /// </summary>
        static USubTaskNode()
        {
            _StateIamgeList = null;
        }
    }
}
