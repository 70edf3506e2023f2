/*
 * Static instruction window: five labels list the setup steps, with no event handlers or other
 * logic.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace test
{
	public class Form3 : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;

		public Form3()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Disposes the designer container only during explicit disposal, then lets the base
			// form release its own resources.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.label5 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(6, 205);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(272, 32);
			this.label5.TabIndex = 9;
			this.label5.Text = "第四步：运行通用服务端程序后，就可以进行测试了";
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(6, 165);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(248, 32);
			this.label4.TabIndex = 8;
			this.label4.Text = "第三步：将该目录下的dec.exp拷到通用服务程序所在的目录下，";
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(6, 117);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(264, 32);
			this.label3.TabIndex = 7;
			this.label3.Text = "第二步：在\"写入网络锁用户数\"中，设定用户数后，再次写入到加密锁中";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(6, 53);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(280, 48);
			this.label2.TabIndex = 6;
			this.label2.Text = "第一步：运行易用版工具，插入主锁及用户锁，然后在\"写入加密锁\"页，选择\"alrerel\"密匙，然后单击\"写入加密锁\"。";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(14, 29);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(227, 14);
			this.label1.TabIndex = 5;
			this.label1.Text = "要正确测试该程序，请按以下步骤进行：";
			// 
			// Form3
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(292, 266);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
          this.label5,
          this.label4,
          this.label3,
          this.label2,
          this.label1});
			this.Name = "Form3";
			this.Text = "Form3";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
