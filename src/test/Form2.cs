/*
 * Dialog that collects an authorization code split across TextBox5 and TextBox6. Clicking the
 * button passes the two texts to Ini_3 on Form1.fun_1 or Form1.fun_2, chosen by Form1.funselect,
 * and then closes. TextBox1–TextBox4 only display preset values and are never read.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace test
{
	public class Form2 : System.Windows.Forms.Form
	{
		internal System.Windows.Forms.Label Label4;
		internal System.Windows.Forms.Button Button1;
		internal System.Windows.Forms.TextBox TextBox6;
		internal System.Windows.Forms.TextBox TextBox5;
		internal System.Windows.Forms.Label Label3;
		internal System.Windows.Forms.TextBox TextBox4;
		internal System.Windows.Forms.TextBox TextBox3;
		internal System.Windows.Forms.TextBox TextBox2;
		internal System.Windows.Forms.TextBox TextBox1;
		internal System.Windows.Forms.Label Label2;
		internal System.Windows.Forms.Label Label1;
		private System.Windows.Forms.Label label5;
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;

		public Form2()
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
			// Standard designer cleanup: the container is disposed only on explicit disposal,
			// never from the finalizer path.
			if( disposing )
			{
				if( components != null )
					components.Dispose();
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
			this.Label4 = new System.Windows.Forms.Label();
			this.Button1 = new System.Windows.Forms.Button();
			this.TextBox6 = new System.Windows.Forms.TextBox();
			this.TextBox5 = new System.Windows.Forms.TextBox();
			this.Label3 = new System.Windows.Forms.Label();
			this.TextBox4 = new System.Windows.Forms.TextBox();
			this.TextBox3 = new System.Windows.Forms.TextBox();
			this.TextBox2 = new System.Windows.Forms.TextBox();
			this.TextBox1 = new System.Windows.Forms.TextBox();
			this.Label2 = new System.Windows.Forms.Label();
			this.Label1 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// Label4
			// 
			this.Label4.Location = new System.Drawing.Point(16, 152);
			this.Label4.Name = "Label4";
			this.Label4.Size = new System.Drawing.Size(264, 32);
			this.Label4.TabIndex = 21;
			this.Label4.Text = "功能A的开发密匙为yutian，功能B的开发密匙为Yutian-V1-CheckKey";
			// 
			// Button1
			// 
			this.Button1.Location = new System.Drawing.Point(136, 120);
			this.Button1.Name = "Button1";
			this.Button1.TabIndex = 20;
			this.Button1.Text = "确定";
			this.Button1.Click += new System.EventHandler(this.Button1_Click);
			// 
			// TextBox6
			// 
			this.TextBox6.Location = new System.Drawing.Point(272, 80);
			this.TextBox6.Name = "TextBox6";
			this.TextBox6.Size = new System.Drawing.Size(56, 21);
			this.TextBox6.TabIndex = 19;
			this.TextBox6.Text = "";
			// 
			// TextBox5
			// 
			this.TextBox5.Location = new System.Drawing.Point(184, 80);
			this.TextBox5.Name = "TextBox5";
			this.TextBox5.Size = new System.Drawing.Size(56, 21);
			this.TextBox5.TabIndex = 18;
			this.TextBox5.Text = "";
			// 
			// Label3
			// 
			this.Label3.AutoSize = true;
			this.Label3.Location = new System.Drawing.Point(16, 88);
			this.Label3.Name = "Label3";
			this.Label3.Size = new System.Drawing.Size(128, 14);
			this.Label3.TabIndex = 17;
			this.Label3.Text = "请输入相应的授权号：";
			// 
			// TextBox4
			// 
			this.TextBox4.Location = new System.Drawing.Point(272, 40);
			this.TextBox4.Name = "TextBox4";
			this.TextBox4.Size = new System.Drawing.Size(56, 21);
			this.TextBox4.TabIndex = 16;
			this.TextBox4.Text = "B34B1973";
			// 
			// TextBox3
			// 
			this.TextBox3.Location = new System.Drawing.Point(184, 40);
			this.TextBox3.Name = "TextBox3";
			this.TextBox3.Size = new System.Drawing.Size(56, 21);
			this.TextBox3.TabIndex = 15;
			this.TextBox3.Text = "F87A290F";
			// 
			// TextBox2
			// 
			this.TextBox2.Location = new System.Drawing.Point(272, 8);
			this.TextBox2.Name = "TextBox2";
			this.TextBox2.Size = new System.Drawing.Size(56, 21);
			this.TextBox2.TabIndex = 14;
			this.TextBox2.Text = "3D879216";
			// 
			// TextBox1
			// 
			this.TextBox1.Location = new System.Drawing.Point(184, 8);
			this.TextBox1.Name = "TextBox1";
			this.TextBox1.Size = new System.Drawing.Size(56, 21);
			this.TextBox1.TabIndex = 13;
			this.TextBox1.Text = "CCA35839";
			// 
			// Label2
			// 
			this.Label2.AutoSize = true;
			this.Label2.Location = new System.Drawing.Point(16, 40);
			this.Label2.Name = "Label2";
			this.Label2.Size = new System.Drawing.Size(147, 14);
			this.Label2.TabIndex = 12;
			this.Label2.Text = "       功能B的授权号是:";
			// 
			// Label1
			// 
			this.Label1.AutoSize = true;
			this.Label1.Location = new System.Drawing.Point(16, 8);
			this.Label1.Name = "Label1";
			this.Label1.Size = new System.Drawing.Size(147, 14);
			this.Label1.TabIndex = 11;
			this.Label1.Text = "A加密锁功能A的授权号是:";
			// 
			// label5
			// 
			this.label5.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(0)), ((System.Byte)(0)));
			this.label5.Location = new System.Drawing.Point(16, 192);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(304, 32);
			this.label5.TabIndex = 22;
			this.label5.Text = "如在开发模式下，请确保function_1.exp及function_2.exp在realease或debug所在目录下。";
			// 
			// Form2
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(336, 237);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
          this.label5,
          this.Label4,
          this.Button1,
          this.TextBox6,
          this.TextBox5,
          this.Label3,
          this.TextBox4,
          this.TextBox3,
          this.TextBox2,
          this.TextBox1,
          this.Label2,
          this.Label1});
			this.Name = "Form2";
			this.Text = "Form2";
			this.Load += new System.EventHandler(this.Form2_Load);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// The Ini_3 return value is ignored, and any messages come from Ini_3 itself. A funselect
		/// other than 1 or 2 closes the form without calling anything.
		/// </summary>
		private void Button1_Click(object sender, System.EventArgs e)
		{
			switch (Form1.funselect)
			{
					case 1:
						Form1.fun_1.Ini_3 (TextBox5.Text,TextBox6.Text);
						break;
					case 2:
						Form1.fun_2.Ini_3 (TextBox5.Text,TextBox6.Text);
						break;
			}
			Close();
		}
		private void Form2_Load(object sender, System.EventArgs e)
		{
		}
	}
}
