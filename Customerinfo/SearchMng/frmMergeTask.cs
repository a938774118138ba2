using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Customerinfo.operateHelp;

namespace Customerinfo.SearchMng
{
    /// <summary>
    /// 合并任务：选中的已完成任务的子任务并到第一个选中的任务下，其余根任务删除。
    /// </summary>
    public class frmMergeTask : Form
    {
        /// <summary>是否做了合并</summary>
        public bool isMerge = false;

        private CheckedListBox taskListBox;
        private Button okButton;
        private Button cancelButton;
        private readonly List<int> rootIds = new List<int>();

        public frmMergeTask()
        {
            InitializeComponent();
            DataTable roots = new dbOperate().ExecuteQuery("select id,TaskName from whlbk where parentId=0 and IsFinish=1 order by id");
            foreach (DataRow row in roots.Rows)
            {
                rootIds.Add(Convert.ToInt32(row["id"]));
                taskListBox.Items.Add(Convert.ToString(row["TaskName"]));
            }
        }

        private void OnOkClick(object sender, EventArgs e)
        {
            List<int> ids = new List<int>();
            foreach (int index in taskListBox.CheckedIndices)
            {
                ids.Add(rootIds[index]);
            }
            if (ids.Count < 2)
            {
                MessageBox.Show("请至少选择两个任务。", "合并任务", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            MergeTasks(ids);
            isMerge = true;
            Close();
        }

        /// <summary>
        /// 把 ids[1..] 的子任务移到 ids[0] 下，删除 ids[1..]，重算 ids[0] 的采集数
        /// </summary>
        public static void MergeTasks(List<int> ids)
        {
            dbOperate db = new dbOperate();
            for (int i = 1; i < ids.Count; i++)
            {
                db.ExecuteSql("update whlbk set parentId=@p0 where parentId=@p1", ids[0], ids[i]);
                db.ExecuteSql("delete from whlbk where id=@p0", ids[i]);
            }
            db.ExecuteSql("update whlbk set jsjg=(select ifnull(sum(ymnr),0) from whlbk where parentId=@p0) where id=@p0", ids[0]);
        }

        private void InitializeComponent()
        {
            this.taskListBox = new CheckedListBox();
            this.okButton = new Button();
            this.cancelButton = new Button();
            this.SuspendLayout();
            this.taskListBox.CheckOnClick = true;
            this.taskListBox.Bounds = new Rectangle(12, 12, 296, 220);
            this.okButton.Text = "合并";
            this.okButton.Bounds = new Rectangle(140, 242, 80, 26);
            this.okButton.Click += new EventHandler(this.OnOkClick);
            this.cancelButton.Text = "取消";
            this.cancelButton.DialogResult = DialogResult.Cancel;
            this.cancelButton.Bounds = new Rectangle(228, 242, 80, 26);
            this.AcceptButton = this.okButton;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new Size(320, 280);
            this.Controls.AddRange(new Control[] { this.taskListBox, this.okButton, this.cancelButton });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "合并任务";
            this.ResumeLayout(false);
        }
    }
}
