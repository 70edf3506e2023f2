/*
 * Drives two helper objects, fun_1 and fun_2, that expose calls of the same names, from one test
 * window. The radio buttons set the static funselect, and every helper button's handler switches
 * on it to send the text boxes' or check boxes' values to the matching helper. Each such handler
 * passes the helper's return value to ShowResult, which reads that same helper's YGetLastError and
 * writes both into labelResult. Ini and registration give no value to show, so their handlers pass
 * the placeholder "无" and only the error code tells the outcome.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace test
{
	/// <summary>
	/// Main window: picks function A (Function_1) or function B (Function_2) and runs each of its
	/// helpers through the key, showing the returned value and the helper's last error code.
	/// </summary>
	public class Form1 : System.Windows.Forms.Form
	{
		/// <summary>
		/// 1 = function A (fun_1), 2 = function B (fun_2); Form2 reads it too.
		/// </summary>
		public static int funselect = 1;
		/// <summary>
		/// Static and created once per process, so Form2 and every Form1 window share these same
		/// helper objects.
		/// </summary>
		public static Function_1 fun_1 = new Function_1();
		public static Function_2 fun_2 = new Function_2();
		internal System.Windows.Forms.RadioButton radioButtonA;
		internal System.Windows.Forms.RadioButton radioButtonB;
		internal System.Windows.Forms.Button buttonIni;
		internal System.Windows.Forms.Button buttonRegister;
		internal System.Windows.Forms.Button buttonCheckKey;
		internal System.Windows.Forms.Label label1;
		internal System.Windows.Forms.TextBox textBox1;
		internal System.Windows.Forms.Label label2;
		internal System.Windows.Forms.TextBox textBox2;
		internal System.Windows.Forms.Label label3;
		internal System.Windows.Forms.TextBox textBox3;
		internal System.Windows.Forms.CheckBox checkBox1;
		internal System.Windows.Forms.CheckBox checkBox2;
		internal System.Windows.Forms.Button buttonStrcat;
		internal System.Windows.Forms.Button buttonCompareString;
		internal System.Windows.Forms.Button buttonStrcpy;
		internal System.Windows.Forms.Button buttonOr;
		internal System.Windows.Forms.Button buttonAnd;
		internal System.Windows.Forms.Button buttonAdd;
		internal System.Windows.Forms.Button buttonDecrease;
		internal System.Windows.Forms.Button buttonMultiply;
		internal System.Windows.Forms.Button buttonDivide;
		internal System.Windows.Forms.Button buttonSetValue;
		internal System.Windows.Forms.Button buttonCompare;
		internal System.Windows.Forms.Label label4;
		internal System.Windows.Forms.TextBox textBoxServer;
		internal System.Windows.Forms.Label label5;
		internal System.Windows.Forms.TextBox textBoxPort;
		internal System.Windows.Forms.Button buttonConnect;
		internal System.Windows.Forms.Button buttonDisConnect;
		internal System.Windows.Forms.Button buttonHelp;
		internal System.Windows.Forms.Label labelResult;
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Radio A is set checked here before its handler is attached, so no event fires and
		/// funselect keeps whatever static value it had; a later window showing A can still send
		/// calls to fun_2 until a radio changes.
		/// </summary>
		public Form1()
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
			if( disposing )
			{
				// InitializeComponent never assigns components, so it stays null and this check
				// keeps Dispose from throwing.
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
			this.radioButtonA = new System.Windows.Forms.RadioButton();
			this.radioButtonB = new System.Windows.Forms.RadioButton();
			this.buttonIni = new System.Windows.Forms.Button();
			this.buttonRegister = new System.Windows.Forms.Button();
			this.buttonCheckKey = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.textBox2 = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.textBox3 = new System.Windows.Forms.TextBox();
			this.checkBox1 = new System.Windows.Forms.CheckBox();
			this.checkBox2 = new System.Windows.Forms.CheckBox();
			this.buttonStrcat = new System.Windows.Forms.Button();
			this.buttonCompareString = new System.Windows.Forms.Button();
			this.buttonStrcpy = new System.Windows.Forms.Button();
			this.buttonOr = new System.Windows.Forms.Button();
			this.buttonAnd = new System.Windows.Forms.Button();
			this.buttonAdd = new System.Windows.Forms.Button();
			this.buttonDecrease = new System.Windows.Forms.Button();
			this.buttonMultiply = new System.Windows.Forms.Button();
			this.buttonDivide = new System.Windows.Forms.Button();
			this.buttonSetValue = new System.Windows.Forms.Button();
			this.buttonCompare = new System.Windows.Forms.Button();
			this.label4 = new System.Windows.Forms.Label();
			this.textBoxServer = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.textBoxPort = new System.Windows.Forms.TextBox();
			this.buttonConnect = new System.Windows.Forms.Button();
			this.buttonDisConnect = new System.Windows.Forms.Button();
			this.buttonHelp = new System.Windows.Forms.Button();
			this.labelResult = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// radioButtonA
			// 
			this.radioButtonA.Checked = true;
			this.radioButtonA.Location = new System.Drawing.Point(16, 8);
			this.radioButtonA.Name = "radioButtonA";
			this.radioButtonA.Size = new System.Drawing.Size(72, 24);
			this.radioButtonA.TabIndex = 0;
			this.radioButtonA.Text = "功能A";
			this.radioButtonA.CheckedChanged += new System.EventHandler(this.radioButtonA_CheckedChanged);
			// 
			// radioButtonB
			// 
			this.radioButtonB.Location = new System.Drawing.Point(96, 8);
			this.radioButtonB.Name = "radioButtonB";
			this.radioButtonB.Size = new System.Drawing.Size(72, 24);
			this.radioButtonB.TabIndex = 1;
			this.radioButtonB.Text = "功能B";
			this.radioButtonB.CheckedChanged += new System.EventHandler(this.radioButtonB_CheckedChanged);
			// 
			// buttonIni
			// 
			this.buttonIni.Location = new System.Drawing.Point(16, 40);
			this.buttonIni.Name = "buttonIni";
			this.buttonIni.Size = new System.Drawing.Size(104, 23);
			this.buttonIni.TabIndex = 2;
			this.buttonIni.Text = "找锁(无需注册)";
			this.buttonIni.Click += new System.EventHandler(this.buttonIni_Click);
			// 
			// buttonRegister
			// 
			this.buttonRegister.Location = new System.Drawing.Point(128, 40);
			this.buttonRegister.Name = "buttonRegister";
			this.buttonRegister.Size = new System.Drawing.Size(104, 23);
			this.buttonRegister.TabIndex = 3;
			this.buttonRegister.Text = "注册授权号";
			this.buttonRegister.Click += new System.EventHandler(this.buttonRegister_Click);
			// 
			// buttonCheckKey
			// 
			this.buttonCheckKey.Location = new System.Drawing.Point(240, 40);
			this.buttonCheckKey.Name = "buttonCheckKey";
			this.buttonCheckKey.Size = new System.Drawing.Size(104, 23);
			this.buttonCheckKey.TabIndex = 4;
			this.buttonCheckKey.Text = "检测加密锁";
			this.buttonCheckKey.Click += new System.EventHandler(this.buttonCheckKey_Click);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(16, 80);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(56, 14);
			this.label1.TabIndex = 5;
			this.label1.Text = "参数1：";
			// 
			// textBox1
			// 
			this.textBox1.Location = new System.Drawing.Point(72, 76);
			this.textBox1.Name = "textBox1";
			this.textBox1.Size = new System.Drawing.Size(120, 21);
			this.textBox1.TabIndex = 6;
			this.textBox1.Text = "";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(208, 80);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(56, 14);
			this.label2.TabIndex = 7;
			this.label2.Text = "参数2：";
			// 
			// textBox2
			// 
			this.textBox2.Location = new System.Drawing.Point(264, 76);
			this.textBox2.Name = "textBox2";
			this.textBox2.Size = new System.Drawing.Size(120, 21);
			this.textBox2.TabIndex = 8;
			this.textBox2.Text = "";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(16, 112);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(56, 14);
			this.label3.TabIndex = 9;
			this.label3.Text = "运算符：";
			// 
			// textBox3
			// 
			this.textBox3.Location = new System.Drawing.Point(72, 108);
			this.textBox3.Name = "textBox3";
			this.textBox3.Size = new System.Drawing.Size(40, 21);
			this.textBox3.TabIndex = 10;
			this.textBox3.Text = ">";
			// 
			// checkBox1
			// 
			this.checkBox1.Location = new System.Drawing.Point(128, 108);
			this.checkBox1.Name = "checkBox1";
			this.checkBox1.Size = new System.Drawing.Size(80, 24);
			this.checkBox1.TabIndex = 11;
			this.checkBox1.Text = "逻辑值1";
			// 
			// checkBox2
			// 
			this.checkBox2.Location = new System.Drawing.Point(216, 108);
			this.checkBox2.Name = "checkBox2";
			this.checkBox2.Size = new System.Drawing.Size(80, 24);
			this.checkBox2.TabIndex = 12;
			this.checkBox2.Text = "逻辑值2";
			// 
			// buttonStrcat
			// 
			this.buttonStrcat.Location = new System.Drawing.Point(16, 144);
			this.buttonStrcat.Name = "buttonStrcat";
			this.buttonStrcat.Size = new System.Drawing.Size(80, 23);
			this.buttonStrcat.TabIndex = 13;
			this.buttonStrcat.Text = "字符串连接";
			this.buttonStrcat.Click += new System.EventHandler(this.buttonStrcat_Click);
			// 
			// buttonCompareString
			// 
			this.buttonCompareString.Location = new System.Drawing.Point(104, 144);
			this.buttonCompareString.Name = "buttonCompareString";
			this.buttonCompareString.Size = new System.Drawing.Size(80, 23);
			this.buttonCompareString.TabIndex = 14;
			this.buttonCompareString.Text = "字符串比较";
			this.buttonCompareString.Click += new System.EventHandler(this.buttonCompareString_Click);
			// 
			// buttonStrcpy
			// 
			this.buttonStrcpy.Location = new System.Drawing.Point(192, 144);
			this.buttonStrcpy.Name = "buttonStrcpy";
			this.buttonStrcpy.Size = new System.Drawing.Size(80, 23);
			this.buttonStrcpy.TabIndex = 15;
			this.buttonStrcpy.Text = "字符串复制";
			this.buttonStrcpy.Click += new System.EventHandler(this.buttonStrcpy_Click);
			// 
			// buttonOr
			// 
			this.buttonOr.Location = new System.Drawing.Point(280, 144);
			this.buttonOr.Name = "buttonOr";
			this.buttonOr.Size = new System.Drawing.Size(80, 23);
			this.buttonOr.TabIndex = 16;
			this.buttonOr.Text = "逻辑或";
			this.buttonOr.Click += new System.EventHandler(this.buttonOr_Click);
			// 
			// buttonAnd
			// 
			this.buttonAnd.Location = new System.Drawing.Point(368, 144);
			this.buttonAnd.Name = "buttonAnd";
			this.buttonAnd.Size = new System.Drawing.Size(80, 23);
			this.buttonAnd.TabIndex = 17;
			this.buttonAnd.Text = "逻辑与";
			this.buttonAnd.Click += new System.EventHandler(this.buttonAnd_Click);
			// 
			// buttonAdd
			// 
			this.buttonAdd.Location = new System.Drawing.Point(16, 176);
			this.buttonAdd.Name = "buttonAdd";
			this.buttonAdd.Size = new System.Drawing.Size(80, 23);
			this.buttonAdd.TabIndex = 18;
			this.buttonAdd.Text = "加法";
			this.buttonAdd.Click += new System.EventHandler(this.buttonAdd_Click);
			// 
			// buttonDecrease
			// 
			this.buttonDecrease.Location = new System.Drawing.Point(104, 176);
			this.buttonDecrease.Name = "buttonDecrease";
			this.buttonDecrease.Size = new System.Drawing.Size(80, 23);
			this.buttonDecrease.TabIndex = 19;
			this.buttonDecrease.Text = "减法";
			this.buttonDecrease.Click += new System.EventHandler(this.buttonDecrease_Click);
			// 
			// buttonMultiply
			// 
			this.buttonMultiply.Location = new System.Drawing.Point(192, 176);
			this.buttonMultiply.Name = "buttonMultiply";
			this.buttonMultiply.Size = new System.Drawing.Size(80, 23);
			this.buttonMultiply.TabIndex = 20;
			this.buttonMultiply.Text = "乘法";
			this.buttonMultiply.Click += new System.EventHandler(this.buttonMultiply_Click);
			// 
			// buttonDivide
			// 
			this.buttonDivide.Location = new System.Drawing.Point(280, 176);
			this.buttonDivide.Name = "buttonDivide";
			this.buttonDivide.Size = new System.Drawing.Size(80, 23);
			this.buttonDivide.TabIndex = 21;
			this.buttonDivide.Text = "除法";
			this.buttonDivide.Click += new System.EventHandler(this.buttonDivide_Click);
			// 
			// buttonSetValue
			// 
			this.buttonSetValue.Location = new System.Drawing.Point(368, 176);
			this.buttonSetValue.Name = "buttonSetValue";
			this.buttonSetValue.Size = new System.Drawing.Size(80, 23);
			this.buttonSetValue.TabIndex = 22;
			this.buttonSetValue.Text = "赋值";
			this.buttonSetValue.Click += new System.EventHandler(this.buttonSetValue_Click);
			// 
			// buttonCompare
			// 
			this.buttonCompare.Location = new System.Drawing.Point(16, 208);
			this.buttonCompare.Name = "buttonCompare";
			this.buttonCompare.Size = new System.Drawing.Size(80, 23);
			this.buttonCompare.TabIndex = 23;
			this.buttonCompare.Text = "比较";
			this.buttonCompare.Click += new System.EventHandler(this.buttonCompare_Click);
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(16, 252);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(72, 14);
			this.label4.TabIndex = 24;
			this.label4.Text = "服务器名：";
			// 
			// textBoxServer
			// 
			this.textBoxServer.Location = new System.Drawing.Point(88, 248);
			this.textBoxServer.Name = "textBoxServer";
			this.textBoxServer.Size = new System.Drawing.Size(120, 21);
			this.textBoxServer.TabIndex = 25;
			this.textBoxServer.Text = "localhost";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(224, 252);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(40, 14);
			this.label5.TabIndex = 26;
			this.label5.Text = "端口：";
			// 
			// textBoxPort
			// 
			this.textBoxPort.Location = new System.Drawing.Point(264, 248);
			this.textBoxPort.Name = "textBoxPort";
			this.textBoxPort.Size = new System.Drawing.Size(56, 21);
			this.textBoxPort.TabIndex = 27;
			this.textBoxPort.Text = "5000";
			// 
			// buttonConnect
			// 
			this.buttonConnect.Location = new System.Drawing.Point(16, 280);
			this.buttonConnect.Name = "buttonConnect";
			this.buttonConnect.Size = new System.Drawing.Size(104, 23);
			this.buttonConnect.TabIndex = 28;
			this.buttonConnect.Text = "连接服务器";
			this.buttonConnect.Click += new System.EventHandler(this.buttonConnect_Click);
			// 
			// buttonDisConnect
			// 
			this.buttonDisConnect.Location = new System.Drawing.Point(128, 280);
			this.buttonDisConnect.Name = "buttonDisConnect";
			this.buttonDisConnect.Size = new System.Drawing.Size(104, 23);
			this.buttonDisConnect.TabIndex = 29;
			this.buttonDisConnect.Text = "断开连接";
			this.buttonDisConnect.Click += new System.EventHandler(this.buttonDisConnect_Click);
			// 
			// buttonHelp
			// 
			this.buttonHelp.Location = new System.Drawing.Point(240, 280);
			this.buttonHelp.Name = "buttonHelp";
			this.buttonHelp.Size = new System.Drawing.Size(104, 23);
			this.buttonHelp.TabIndex = 30;
			this.buttonHelp.Text = "网络锁说明";
			this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
			// 
			// labelResult
			// 
			this.labelResult.Location = new System.Drawing.Point(16, 320);
			this.labelResult.Name = "labelResult";
			this.labelResult.Size = new System.Drawing.Size(432, 32);
			this.labelResult.TabIndex = 31;
			this.labelResult.Text = "结果：";
			// 
			// Form1
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(464, 368);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
          this.radioButtonA,
          this.radioButtonB,
          this.buttonIni,
          this.buttonRegister,
          this.buttonCheckKey,
          this.label1,
          this.textBox1,
          this.label2,
          this.textBox2,
          this.label3,
          this.textBox3,
          this.checkBox1,
          this.checkBox2,
          this.buttonStrcat,
          this.buttonCompareString,
          this.buttonStrcpy,
          this.buttonOr,
          this.buttonAnd,
          this.buttonAdd,
          this.buttonDecrease,
          this.buttonMultiply,
          this.buttonDivide,
          this.buttonSetValue,
          this.buttonCompare,
          this.label4,
          this.textBoxServer,
          this.label5,
          this.textBoxPort,
          this.buttonConnect,
          this.buttonDisConnect,
          this.buttonHelp,
          this.labelResult});
			this.Name = "Form1";
			this.Text = "Form1";
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// 应用程序的主入口点。
		/// </summary>
		[STAThread]
		static void Main()
		{
			// Blocks in the message loop until this window closes; [STAThread] gives the thread
			// the single-threaded apartment that WinForms controls need.
			Application.Run(new Form1());
		}

		/// <summary>
		/// Shows a helper's returned value (null for a failed string helper) and the last error code
		/// of the helper object that funselect picks.
		/// </summary>
		private void ShowResult(object value)
		{
			// Stays 0 when funselect is neither 1 nor 2. Example: funselect 1, value 7 and a last
			// error of 0 give "返回值：7    错误码：0".
			long error = 0;
			switch (funselect)
			{
				case 1:
					error = fun_1.YGetLastError();
					break;
				case 2:
					error = fun_2.YGetLastError();
					break;
			}
			// A null value is written as the word "null", since calling ToString on it would
			// throw.
			labelResult.Text = "返回值：" + (value == null ? "null" : value.ToString()) + "    错误码：" + error.ToString();
		}

		private void radioButtonA_CheckedChanged(object sender, System.EventArgs e)
		{
			// CheckedChanged fires on both buttons when the choice moves, once for the one turning
			// off; this guard lets only the newly checked button write funselect.
			if (radioButtonA.Checked)
				funselect = 1;
		}

		private void radioButtonB_CheckedChanged(object sender, System.EventArgs e)
		{
			if (radioButtonB.Checked)
				funselect = 2;
		}

		private void buttonIni_Click(object sender, System.EventArgs e)
		{
			switch (funselect)
			{
				case 1:
					fun_1.Ini();
					break;
				case 2:
					fun_2.Ini();
					break;
			}
			// Ini returns nothing that is used here, so "无" fills the value slot and only the
			// error code left by Ini reports the outcome.
			ShowResult("无");
		}

		private void buttonRegister_Click(object sender, System.EventArgs e)
		{
			// Form2 calls Ini_3 on the helper that funselect picks and shows its own messages.
			new Form2().ShowDialog();
			// ShowDialog blocks until Form2 closes, so the error code read here is the one left by
			// whatever Form2 ran on the chosen helper.
			ShowResult("无");
		}

		private void buttonCheckKey_Click(object sender, System.EventArgs e)
		{
			switch (funselect)
			{
				case 1:
					ShowResult(fun_1.CheckKey());
					break;
				case 2:
					ShowResult(fun_2.CheckKey());
					break;
			}
		}

		private void buttonStrcat_Click(object sender, System.EventArgs e)
		{
			switch (funselect)
			{
				case 1:
					ShowResult(fun_1.Ystrcat(textBox1.Text, textBox2.Text));
					break;
				case 2:
					ShowResult(fun_2.Ystrcat(textBox1.Text, textBox2.Text));
					break;
			}
		}

		private void buttonCompareString_Click(object sender, System.EventArgs e)
		{
			switch (funselect)
			{
				case 1:
					ShowResult(fun_1.YCompareString(textBox1.Text, textBox2.Text));
					break;
				case 2:
					ShowResult(fun_2.YCompareString(textBox1.Text, textBox2.Text));
					break;
			}
		}

		private void buttonStrcpy_Click(object sender, System.EventArgs e)
		{
			switch (funselect)
			{
				case 1:
					ShowResult(fun_1.Ystrcpy(textBox1.Text));
					break;
				case 2:
					ShowResult(fun_2.Ystrcpy(textBox1.Text));
					break;
			}
		}

		private void buttonAdd_Click(object sender, System.EventArgs e)
		{
			// Both operands are parsed before the switch; long.Parse throws FormatException for
			// empty or non-numeric text and OverflowException outside the long range, so no helper
			// is called in those cases.
			long a = long.Parse(textBox1.Text);
			long b = long.Parse(textBox2.Text);
			switch (funselect)
			{
				case 1:
					ShowResult(fun_1.YAdd(a, b));
					break;
				case 2:
					ShowResult(fun_2.YAdd(a, b));
					break;
			}
		}

		private void buttonDecrease_Click(object sender, System.EventArgs e)
		{
			long a = long.Parse(textBox1.Text);
			long b = long.Parse(textBox2.Text);
			switch (funselect)
			{
				case 1:
					ShowResult(fun_1.YDecrease(a, b));
					break;
				case 2:
					ShowResult(fun_2.YDecrease(a, b));
					break;
			}
		}

		private void buttonMultiply_Click(object sender, System.EventArgs e)
		{
			long a = long.Parse(textBox1.Text);
			long b = long.Parse(textBox2.Text);
			switch (funselect)
			{
				case 1:
					ShowResult(fun_1.YMultiply(a, b));
					break;
				case 2:
					ShowResult(fun_2.YMultiply(a, b));
					break;
			}
		}

		private void buttonDivide_Click(object sender, System.EventArgs e)
		{
			long a = long.Parse(textBox1.Text);
			long b = long.Parse(textBox2.Text);
			switch (funselect)
			{
				case 1:
					ShowResult(fun_1.YDivide(a, b));
					break;
				case 2:
					ShowResult(fun_2.YDivide(a, b));
					break;
			}
		}

		private void buttonSetValue_Click(object sender, System.EventArgs e)
		{
			switch (funselect)
			{
				case 1:
					// Only textBox1 is read here; textBox2 plays no part in setting the value.
					ShowResult(fun_1.YSetValue(long.Parse(textBox1.Text)));
					break;
				case 2:
					ShowResult(fun_2.YSetValue(long.Parse(textBox1.Text)));
					break;
			}
		}

		private void buttonCompare_Click(object sender, System.EventArgs e)
		{
			long a = long.Parse(textBox1.Text);
			long b = long.Parse(textBox2.Text);
			switch (funselect)
			{
				case 1:
					// textBox3 holds the operator text, ">" by default, and is passed to compare
					// unchanged along with the two parsed operands.
					ShowResult(fun_1.compare(a, b, textBox3.Text));
					break;
				case 2:
					ShowResult(fun_2.compare(a, b, textBox3.Text));
					break;
			}
		}

		private void buttonOr_Click(object sender, System.EventArgs e)
		{
			switch (funselect)
			{
				case 1:
					// The two check boxes supply the boolean operands directly, so the Or and And
					// jobs need no parsing.
					ShowResult(fun_1.Yor(checkBox1.Checked, checkBox2.Checked));
					break;
				case 2:
					ShowResult(fun_2.Yor(checkBox1.Checked, checkBox2.Checked));
					break;
			}
		}

		private void buttonAnd_Click(object sender, System.EventArgs e)
		{
			switch (funselect)
			{
				case 1:
					ShowResult(fun_1.YAnd(checkBox1.Checked, checkBox2.Checked));
					break;
				case 2:
					ShowResult(fun_2.YAnd(checkBox1.Checked, checkBox2.Checked));
					break;
			}
		}

		private void buttonConnect_Click(object sender, System.EventArgs e)
		{
			switch (funselect)
			{
				case 1:
					// int.Parse throws for empty or non-numeric port text before any connect call
					// is made; the boxes start as "localhost" and "5000".
					ShowResult(fun_1.ServerConnect(textBoxServer.Text, int.Parse(textBoxPort.Text)));
					break;
				case 2:
					ShowResult(fun_2.ServerConnect(textBoxServer.Text, int.Parse(textBoxPort.Text)));
					break;
			}
		}

		private void buttonDisConnect_Click(object sender, System.EventArgs e)
		{
			switch (funselect)
			{
				case 1:
					// Goes to the helper funselect picks now, which need not be the one that
					// connected if the radio choice changed in between.
					ShowResult(fun_1.ServerDisConnect());
					break;
				case 2:
					ShowResult(fun_2.ServerDisConnect());
					break;
			}
		}

		private void buttonHelp_Click(object sender, System.EventArgs e)
		{
			// Modal help window; labelResult keeps its old text, since no helper is called.
			new Form3().ShowDialog();
		}
	}
}
