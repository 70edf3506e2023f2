using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using test;
using Xunit;

// Each job of the main window, clicked as a user would. The stand-in library plays a machine with
// no key plugged in and a key server that always refuses.
public class Form1Tests
{
	// Clicks a button of the shown window and answers the modal windows that the click opens: Form2
	// gets an authorization code and its button, every other window (a message box, Form3) is
	// closed. Returns the result label and the type names of the windows seen.
	static string Click(Form1 form, string button, List<string> seen)
	{
		List<Form> answered = new List<Form>();
		Timer timer = new Timer();
		timer.Interval = 50;
		timer.Tick += delegate
		{
			foreach (Form open in new ArrayList(Application.OpenForms))
			{
				if (open == form || answered.Contains(open))
					continue;
				answered.Add(open);
				seen.Add(open.GetType().Name);
				Form2 register = open as Form2;
				if (register == null)
				{
					open.Close();
					continue;
				}
				register.TextBox5.Text = "12345678";
				register.TextBox6.Text = "9ABCDEF0";
				// Outside the tick, so that the message box it opens is answered by a later tick.
				register.BeginInvoke((MethodInvoker)delegate { register.Button1.PerformClick(); });
			}
		};
		timer.Start();
		// Both helper classes share a static last error, which their constructors clear: a job that
		// doesn't run then shows 0.
		new Function_1();
		new Function_2();
		try
		{
			((Button)form.Controls[button]).PerformClick();
		}
		finally
		{
			timer.Dispose();
		}
		return form.labelResult.Text;
	}

	static string Click(int funselect, string button, string box1, string box2, string box3, List<string> seen)
	{
		using (Form1 form = new Form1())
		{
			form.Show();
			// funselect is static and a new window opens with A checked: B is checked first, so
			// that checking A too raises the change.
			form.radioButtonB.Checked = true;
			form.radioButtonA.Checked = funselect == 1;
			form.textBox1.Text = box1;
			form.textBox2.Text = box2;
			form.textBox3.Text = box3;
			form.checkBox1.Checked = true;
			return Click(form, button, seen);
		}
	}

	[Theory]
	[InlineData(1, "buttonCheckKey", "返回值：False")]
	[InlineData(2, "buttonCheckKey", "返回值：False")]
	[InlineData(1, "buttonStrcat", "返回值：null")]
	[InlineData(2, "buttonStrcat", "返回值：null")]
	[InlineData(1, "buttonCompareString", "返回值：0")]
	[InlineData(2, "buttonCompareString", "返回值：0")]
	[InlineData(1, "buttonStrcpy", "返回值：null")]
	[InlineData(2, "buttonStrcpy", "返回值：null")]
	[InlineData(1, "buttonSetValue", "返回值：0")]
	[InlineData(2, "buttonSetValue", "返回值：0")]
	[InlineData(1, "buttonCompare", "返回值：False")]
	[InlineData(2, "buttonCompare", "返回值：False")]
	[InlineData(1, "buttonAdd", "返回值：")]
	[InlineData(2, "buttonAdd", "返回值：")]
	[InlineData(1, "buttonDecrease", "返回值：")]
	[InlineData(2, "buttonDecrease", "返回值：")]
	[InlineData(1, "buttonMultiply", "返回值：")]
	[InlineData(2, "buttonMultiply", "返回值：")]
	[InlineData(1, "buttonDivide", "返回值：")]
	[InlineData(2, "buttonDivide", "返回值：")]
	[InlineData(1, "buttonOr", "返回值：")]
	[InlineData(2, "buttonOr", "返回值：")]
	[InlineData(1, "buttonAnd", "返回值：")]
	[InlineData(2, "buttonAnd", "返回值：")]
	public void KeyJobsShowTheKeysRefusal(int funselect, string button, string value)
	{
		string result = Click(funselect, button, "700", "5", ">", new List<string>());

		Assert.StartsWith(value, result);
		Assert.EndsWith("错误码：-202", result);
	}

	// Mixed signs or a zero operand never reach the key; nor does compare's check of its operator.
	[Theory]
	[InlineData(1, "buttonAdd", "12", "-5", ">", "返回值：7    错误码：0")]
	[InlineData(2, "buttonAdd", "12", "-5", ">", "返回值：7    错误码：0")]
	[InlineData(1, "buttonDecrease", "-12", "5", ">", "返回值：-17    错误码：0")]
	[InlineData(2, "buttonDecrease", "-12", "5", ">", "返回值：-17    错误码：0")]
	[InlineData(1, "buttonMultiply", "0", "5", ">", "返回值：0    错误码：0")]
	[InlineData(2, "buttonMultiply", "0", "5", ">", "返回值：0    错误码：0")]
	[InlineData(1, "buttonDivide", "12", "-5", ">", "返回值：-2    错误码：0")]
	[InlineData(2, "buttonDivide", "12", "-5", ">", "返回值：-2    错误码：0")]
	[InlineData(1, "buttonCompare", "12", "-5", ">", "返回值：True    错误码：0")]
	[InlineData(2, "buttonCompare", "-12", "5", "<", "返回值：True    错误码：0")]
	[InlineData(1, "buttonCompare", "12", "-5", "!", "返回值：False    错误码：-3")]
	[InlineData(2, "buttonCompare", "12", "-5", "!", "返回值：False    错误码：-3")]
	public void HelpersOwnBranchesGivePlainResults(int funselect, string button, string a, string b, string op, string expected)
	{
		Assert.Equal(expected, Click(funselect, button, a, b, op, new List<string>()));
	}

	// Ini and Form2's registration (Ini_3) look for the .Exp file of the chosen function in the
	// working folder: -201 where only the other function's file is there, else -202 for the key.
	[Theory]
	[InlineData(1, "buttonIni", false, "返回值：无    错误码：-202")]
	[InlineData(2, "buttonIni", false, "返回值：无    错误码：-202")]
	[InlineData(1, "buttonIni", true, "返回值：无    错误码：-201")]
	[InlineData(2, "buttonIni", true, "返回值：无    错误码：-201")]
	[InlineData(1, "buttonRegister", false, "返回值：无    错误码：-202")]
	[InlineData(2, "buttonRegister", false, "返回值：无    错误码：-202")]
	[InlineData(1, "buttonRegister", true, "返回值：无    错误码：-201")]
	[InlineData(2, "buttonRegister", true, "返回值：无    错误码：-201")]
	public void FindingTheKeyTellsAMissingExpFile(int funselect, string button, bool otherExpOnly, string expected)
	{
		string folder = Directory.GetCurrentDirectory();
		string other = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
		string otherExp = funselect == 1 ? "function_2.Exp" : "Function_1.Exp";
		List<string> seen = new List<string>();
		Directory.CreateDirectory(other);
		File.Copy(otherExp, Path.Combine(other, otherExp));
		try
		{
			if (otherExpOnly)
				Directory.SetCurrentDirectory(other);
			Assert.Equal(expected, Click(funselect, button, "", "", "", seen));
		}
		finally
		{
			Directory.SetCurrentDirectory(folder);
			Directory.Delete(other, true);
		}
		// Registration opens Form2, and Ini_3 a message box for the error.
		Assert.Equal(button == "buttonRegister" ? 2 : 0, seen.Count);
	}

	[Theory]
	[InlineData(1)]
	[InlineData(2)]
	public void NetworkKeyServerRefuses(int funselect)
	{
		List<string> seen = new List<string>();

		Assert.Equal("返回值：-103    错误码：-103", Click(funselect, "buttonConnect", "", "", "", seen));
		Assert.Single(seen);
		Assert.StartsWith("返回值：-103", Click(funselect, "buttonDisConnect", "", "", "", seen));
	}

	[Fact]
	public void HelpOpensForm3()
	{
		List<string> seen = new List<string>();

		Click(1, "buttonHelp", "", "", "", seen);

		Assert.Equal(new[] { "Form3" }, seen);
	}
}
