/*
 * Wraps the native ClientKeyDll.dll so the program can work through a key that is found locally
 * (Ini, Ini_3) or reached through a server (ServerConnect). Ini or Ini_3 must run first, because
 * they fill the static KeyPath that every later CalculateEx_3 call passes along with the data file
 * "Function_1.Exp.lll". Each Y-method and compare follows the same pattern. It splits its inputs
 * into small byte-sized parts and sends some of them through CalculateEx_3 at its own offset. It
 * then applies local byte rotations and XORs and rebuilds a result. Failures land in the static
 * LastError, which YGetLastError returns; because both fields are static, all instances share
 * them.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using System.Windows.Forms;

public class Function_1
{
  /// <summary>
  /// Result code of the most recent native call, 0 on success. Most methods reset it to 0 on entry,
  /// while Ini, CheckKey and compare simply overwrite it.
  /// </summary>
  private static long LastError;
  /// <summary>
  /// Path reported by FindPort_3 or FindPort_4. It stays null until Ini or Ini_3 has run, and every
  /// CalculateEx_3 call below passes it unchanged.
  /// </summary>
  private static string KeyPath;


  /// <summary>
  /// These declarations use default marshalling, so string arguments go to the DLL as ANSI and the
  /// StringBuilder receives the text the DLL writes.
  /// </summary>
  [DllImport("ClientKeyDll.dll")]
  public static extern int FindPort_3(String filename, int start,
    StringBuilder OutKeyPath);
  [DllImport("ClientKeyDll.dll")]
  public static extern int FindPort_4(String filename, int start, string HKey,
    string LKey, StringBuilder OutKeyPath);
  [DllImport("ClientKeyDll.dll")]
  public static extern int Cal_2(String filename, int start,
  int pos, ref Int16 a, ref Int16 b, ref Int16 c, ref Int16 d, String KeyPah, int cycle);
  /// <summary>
  /// The four Int16 values are passed by ref, and callers read them back after the call as the
  /// DLL's transformed output.
  /// </summary>
  [DllImport("ClientKeyDll.dll")]
  public static extern int CalculateEx_3(String filename, int start,
  int pos, ref Int16 a, ref Int16 b, ref Int16 c, ref Int16 d, String KeyPah, int cycle);
  [DllImport("ClientKeyDll.dll")]
  public static extern int E_Ex_3(string HKey, string LKey, String filename,
    String filename_lll, String KeyPah);
  [DllImport("ClientKeyDll.dll")]
  public static extern int ConnectServer(string servername, int port);
  [DllImport("ClientKeyDll.dll")]
  public static extern int DisconnectServer();
  [DllImport("ClientKeyDll.dll")]
  public static extern void AutoDisConnect(uint timer, bool biao);



  /// <summary>
  /// Because LastError is static, constructing any instance clears the error state seen by every
  /// other instance.
  /// </summary>
  public Function_1()
  {
    LastError = 0;
  }

  /// <summary>
  /// On failure it shows the error code in a message box but still calls AutoDisConnect(20000,
  /// true) and returns the code, so callers must test the return value.
  /// </summary>
  public  long ServerConnect(string servername, int port)
  {
    LastError = Function_1.ConnectServer(servername, port);
    if (LastError != 0)
    {
      MessageBox.Show("不能连接服务器程序，错误码为：" + LastError.ToString());
    }
    Function_1.AutoDisConnect(20000, true);
    return LastError;
  }

  public  int ServerDisConnect()
  {
    return Function_1.DisconnectServer();
  }

  public  long YGetLastError()
  {
    return LastError;

  }
  /// <summary>
  /// The 260-character capacity is the room the DLL has for the path. Errors are only stored in
  /// LastError, with no message, unlike Ini_3.
  /// </summary>
  public void Ini()
  {
    StringBuilder buffer = new StringBuilder("", 260);

    LastError = Function_1.FindPort_3("Function_1.Exp", 0, buffer);
    KeyPath = buffer.ToString();

  }

  /// <summary>
  /// Returns false only when FindPort_4 fails. A code of -201 gets the message about the missing
  /// file in the program directory, and any other nonzero code gets the message about a missing key
  /// or wrong authorization number.
  /// </summary>
  public bool Ini_3(string HKey, string LKey)
  {
    StringBuilder buffer = new StringBuilder("",260);
    LastError = Function_1.FindPort_4("Function_1.Exp", 16, HKey, LKey, buffer);
    KeyPath = buffer.ToString();
    if (LastError != 0)
    {
      if (LastError == -201)
      {
        MessageBox.Show("找不到指定的加密文件，请检查加密文件是否在程序的目录下.");

      }
      else
        MessageBox.Show("不存在对应的加密锁或输入授权号错误");
      return false;
    }
    // A nonzero E_Ex_3 result only shows a failure message. The method still returns true, and
    // LastError keeps the FindPort_4 result.
    if ((Function_1.E_Ex_3(HKey, LKey, "Function_1.Exp", "Function_1.Exp.lll", KeyPath) != 0))
    {
      MessageBox.Show("注册失败");

    }
    return true;
  }

  /// <summary>
  /// Only the first two characters of each string are changed: char 0 is split into a (high byte)
  /// and b (low byte), and char 1 into c and d. For example, 'A' (0x0041) gives a=0, b=0x41. The
  /// variables are not reset between s1 and s2, so a one-character s2 still sends s1's transformed
  /// c and d. On native failure the method returns null with LastError set.
  /// </summary>
  public  string Ystrcat(string s1, string s2)
  {
    LastError = 0;
        char[] ch1, ch2;
        Int16 a = 0, b = 0;
        Int16 c = 0, d = 0;
        int int3;
        ch1=s1.ToCharArray();
        if(s1.Length>0)
        {
            a=(Int16)(ch1[0]>>8);
            b=(Int16)(ch1[0]&0xff);
        }
        if(s1.Length>1)
        {
          c = (Int16)(ch1[1]>>8);
          d = (Int16)(ch1[1]&0xff);
       }
       int3 = CalculateEx_3("Function_1.Exp.lll", 32, 16, ref a, ref b, ref c, ref d, KeyPath ,2000);
       // Casting (x >> 1) | (x << 7) to byte rotates the low 8 bits right by one; for example,
       // 0x41 becomes 0xA0. These steps run even after a failed call, but their results are then
       // discarded.
       b = (byte)((b >> 1) | (b << 7));
       a = (byte)(a ^ b);
       c = (byte)(c ^ a);
       a = (byte)((a >> 1) | (a << 7));
       d = (byte)((d >> 1) | (d << 7));
       a = (byte)(a ^ b);
       c = (byte)((c << 1) | (c >> 7));
       b = (byte)(b ^ c);
       if (int3 != 0)
       {
          LastError = int3;
          return null;
       }
       else
       {
          if(s1.Length>0)
          {
                 // Rebuilds the character as (high << 8) | low, which reverses the split made
                 // above.
                 ch1[0]=(char)(a<<8);
                 ch1[0]=(char)(ch1[0]|b);
          }
          if(s1.Length>1)
          {
                 ch1[1]=(char)(c<<8);
                 ch1[1]=(char)(ch1[1]|d);
          }
          if(s1.Length>0)
               s1=new string(ch1);
      }

            // Repeats the same split, native call and byte steps for s2 at the same offset, 32.
            ch2=s2.ToCharArray();
            if(s2.Length>0)
            {
                a=(Int16)(ch2[0]>>8);
                b=(Int16)(ch2[0]&0xff);
            }
            if(s2.Length>1)
            {
                c = (Int16)(ch2[1]>>8);
                d = (Int16)(ch2[1]&0xff);
            }
            int3 = CalculateEx_3("Function_1.Exp.lll", 32, 16, ref a, ref b, ref c, ref d, KeyPath ,2000);

           
            b = (byte)((b >> 1) | (b << 7));
            a = (byte)(a ^ b);
            c = (byte)(c ^ a);
            a = (byte)((a >> 1) | (a << 7));
            d = (byte)((d >> 1) | (d << 7));
            a = (byte)(a ^ b);
            c = (byte)((c << 1) | (c >> 7));
            b = (byte)(b ^ c);

            if (int3 != 0)
            {
                LastError = int3;
                return null;
            }
            else
            {
                 if(s2.Length>0)
                 {
                         ch2[0]=(char)(a<<8);
                         ch2[0]=(char)(ch2[0]|b);
                 }
                 if(s2.Length>1)
                 {
                         ch2[1]=(char)(c<<8);
                         ch2[1]=(char)(ch2[1]|d);
                }

                 if(s2.Length>0)
                        s2=new string(ch2);

            	return s1+s2;
            }
	}
  /// <summary>
  /// Sends only the first character of each string, s1 as a/b and s2 as c/d, at offset 48. A native
  /// failure returns 0, the same value as "equal", so callers must check YGetLastError.
  /// </summary>
  public int YCompareString(string s1, string s2)
  {
    LastError=0;
        char[] ch1,ch2;
        Int16 a = 0, b = 0;
        Int16 c = 0, d = 0;
        int int3;
        ch1 = s1.ToCharArray();
        ch2 = s2.ToCharArray();

        if (s1.Length > 0)
        {
            a = (Int16)(ch1[0] >> 8);
            b = (Int16)(ch1[0] & 0xff);
        }
        if (s2.Length > 0)
        {
            c = (Int16)(ch2[0] >> 8);
            d = (Int16)(ch2[0] & 0xff);
        }
        int3 = CalculateEx_3("Function_1.Exp.lll", 48, 16, ref a, ref b, ref c, ref d, KeyPath ,2000);
        	c = (byte)((c >> 1) | (c << 7));
        	a = (byte)(a ^ 'A');
        	a = (byte)(a ^ ')');
        	d = (byte)(d ^ a);
        	d = (byte)(d ^ b);
        	a = (byte)(a ^ c);
        	c = (byte)(c ^ d);
        	a = (byte)(a ^ c);

       if (int3 != 0)
       {
          LastError = int3;
          return 0;
       }
       else
       {
         if (s1.Length > 0)
        {
            ch1[0] = (char)(a << 8);
            ch1[0] = (char)(ch1[0] | b);
        }
        if (s2.Length > 1)
        {
            ch2[0] = (char)(c << 8);
            ch2[0] = (char)(ch2[0] | d);
        }
          if(s1.Length>0)
               s1=new string(ch1);
          if(s2.Length>0)
               s2=new string(ch2);
          // string.CompareTo compares using the current culture, not ordinal character codes.
          return s1.CompareTo(s2);
      }
    
  }
	/// <summary>
	/// Single-string version of the same scheme at offset 64. It returns null on failure, and
	/// strings of length 0 come back unchanged.
	/// </summary>
	public string Ystrcpy(string s1)
	{
    LastError = 0;
        char[] ch1;
        Int16 a = 0, b = 0;
        Int16 c = 0, d = 0;
        int int3;
        ch1 = s1.ToCharArray();
        if (s1.Length > 0)
        {
            a = (Int16)(ch1[0] >> 8);
            b = (Int16)(ch1[0] & 0xff);
        }
        if (s1.Length > 1)
        {
            c = (Int16)(ch1[1] >> 8);
            d = (Int16)(ch1[1] & 0xff);
        }
        int3 = CalculateEx_3("Function_1.Exp.lll", 64, 16, ref a, ref b, ref c, ref d, KeyPath ,2000);
        a = (byte)((a << 1) | (a >> 7));
        d = (byte)(d ^ b);
        b = (byte)(b ^ 190);
        a = (byte)(a ^ d);
        a = (byte)((a >> 1) | (a << 7));
        a = (byte)(a ^ c);
        c = (byte)((c << 1) | (c >> 7));
        b = (byte)(b ^ a);
       if (int3 != 0)
       {
          LastError = int3;
          return null;
       }
       else
       {
          if(s1.Length>0)
          {
                ch1[0]=(char)(a<<8);
                ch1[0]=(char)(ch1[0]|b);
          }
          if(s1.Length>1)
          {
                ch1[1]=(char)(c<<8);
                ch1[1]=(char)(ch1[1]|d);
          }
          if(s1.Length>0)
               s1=new string(ch1);
          return s1;
      }
	}

	/// <summary>
	/// The native path runs only when both operands are nonzero and share a sign; otherwise the
	/// plain sum is returned. For a negative pair, both are negated and the result is negated at
	/// the end. Each operand is split into a multiple of 120 and a remainder: a=250 gives c=10 and
	/// a=240. The result is the two multiples plus c as returned by the DLL. A failed call still
	/// returns a value, flagged only in LastError.
	/// </summary>
	public long YAdd(long a,long b)
	{
    LastError = 0;
        bool biao = false;
        if ((a > 0 && b > 0) || (a < 0 && b < 0))
        {
            if (a < 0 && b < 0)
            {
                a = -a;
                b = -b;
                biao = true;
            }
            Int16 c=(Int16)(a - (a / 120) * 120);
            Int16 d = (Int16)(b - (b / 120) * 120);
            a = a - c;
            b = b - d;
            int int3;
            Int16 int1 = 0, int2 = 0;
            Random r = new Random();
            int1 = (Int16)r.Next(0, 255);
            int2 = (Int16)r.Next(0, 255);

            // c is byte-transformed before the call, and the DLL's output c is transformed again
            // after it, using int2 from the random pair.
            c = (byte)(c ^ 0xA0);
            c = (byte)((c << 1) | (c >> 7));
            c = (byte)((c << 1) | (c >> 7));
            c = (byte)(c ^ int2);
            c = (byte)(c ^ 0xd1);
            int3 = CalculateEx_3("Function_1.Exp.lll", 80, 16, ref c, ref d, ref int1, ref int2, KeyPath ,2000);
            c = (byte)(c << 1 | c >> 7);
            c = (byte)(c ^ ',');

            if (int3 != 0)
            {
                LastError = int3;
            }
            if (biao)
	            return -(c + a + b);
	        else
                return (c + a + b);
        }
        else
            return a + b;
	}

	/// <summary>
	/// Splits |a| into a multiple of 256 plus the low byte c; for example, -300 gives a=256, c=44,
	/// sign flag set. It returns ±(c + a) using the c produced by the DLL and the XOR steps, or 0
	/// on native failure.
	/// </summary>
	public long YSetValue(long a)
	{
    LastError = 0;
        bool b= false;
        if(a<0)
        {
            a = -a;
            b = true;
        }
        Int16 c = (Int16)(a - (a / 256) * 256);
        a = a - c;
        int int3;
        Int16 int1=0, int2=0,int4=0;
        Random r = new Random();
        int1=(Int16)r.Next(0,255);
        int2=(Int16)r.Next(0,255);
        int4=(Int16)r.Next(0,255);
        int3 = Function_1.CalculateEx_3("Function_1.Exp.lll", 96, 16, ref c, ref int1, ref int2, ref int4, KeyPath, 2000);
        Int16 int5,int6,int7;
        int5=int1;
        int6=int2;
        int7=int4;
        int6 = (byte)(int6 ^ ',');
        int5 = (byte)((int5 >> 1) | (int5 << 7));
        int6 = (byte)(int6 ^ c);
        int7 = (byte)(int7 ^ c);
        c = (byte)(c ^ int5);
        c = (byte)(c ^ int6);
        int6 = (byte)((int6 >> 1) | (int6 << 7));
        int7 = (byte)((int7 >> 1) | (int7 << 7));
        if (int3 != 0)
        {
            LastError = int3;
            return 0;
        }
        if (b)
                return -(c + a);
        else
                return (c + a);
        }


	/// <summary>
	/// For a same-sign pair, a becomes (|a|+|b|)/|b| and b becomes 1; for example, 10 and 3 give
	/// a=13/3=4, which splits into c=4, a=0. Mixed signs or a zero fall back to plain a / b, which
	/// throws DivideByZeroException when b is 0.
	/// </summary>
	public long YDivide(long a,long b)
	{
    LastError = 0;
        bool biao;
        if ((a > 0 && b > 0) || (a < 0 && b < 0))
        {
            a = Math.Abs(a);
            b = Math.Abs(b);
            a = (a + b) / b;
            b = 1;
            Int16 c = (Int16)(a - (a / 256) * 256);
            a = a - c;
            int int3;
            Int16 int1 = 0, int2 = 0;
            Random r = new Random();
            int1 = (Int16)r.Next(0, 255);
            int2 = (Int16)r.Next(0, 255);
            // b is always 1 at this point, so the branch chosen depends only on whether the low
            // byte c exceeds 1.
            if (c > b)
            {
                Int16 b1 = (Int16)b;
                int3 = Function_1.CalculateEx_3("Function_1.Exp.lll", 112, 16, ref c, ref b1, ref int1, ref int2, KeyPath ,2000);
                c = (byte)((c << 1) | (c >> 7));
                c = (byte)(c ^ '"');
                c = (byte)(c ^ '>');
                c = (byte)(c ^ int2);
                c = (byte)((c >> 1) | (c << 7));
                c = (byte)(c ^ 13);
                c = (byte)((c << 1) | (c >> 7));
                biao = true;
                b = b1;
            }
            else
            {
                // Here b1 is set to c so that both ref arguments carry the same value into the
                // DLL.
                Int16 b1 = (Int16)b;
                b1 = c;
                c = b1;
                int3 = Function_1.CalculateEx_3("Function_1.Exp.lll", 112, 16, ref c, ref b1, ref int1, ref int2, KeyPath ,2000);
                c = (byte)((c << 1) | (c >> 7));
                c = (byte)(c ^ '"');
                c = (byte)(c ^ '>');
                c = (byte)(c ^ int2);
                c = (byte)((c >> 1) | (c << 7));
                c = (byte)(c ^ 13);
                c = (byte)((c << 1) | (c >> 7));
                biao = false;
                b = b1;
            }
            if (int3 != 0)
            {
                LastError = int3;
            }
            // The result is a plus or minus the transformed c, clamped so it is never below 0.
            if (biao)
            {
                if((a + c) < 0)
                    return 0;
                else
                    return a + c;
            }
            else
            {
                if((a - c)<0)
                    return 0;
                else
                return (a - c);
            }
        }
        else
            return a / b;
	}

	/// <summary>
	/// For a same-sign pair, a becomes |a|*(|b|-1) and b becomes |a|, two parts that sum to the
	/// product. For example, 6 and 4 give 18 and 6, whose remainders mod 120 are c3=18 and d=6,
	/// leaving a=b=0. The result is c3 as returned by the DLL plus the two multiples. The
	/// multiplication is unchecked, so a large product wraps.
	/// </summary>
	public long YMultiply(long a,long b)
	{
    LastError = 0;
        if ((a > 0 && b > 0) || (a < 0 && b < 0))
        {
            a = Math.Abs(a);
            b = Math.Abs(b);
            long c;
            c = a;
            a = a * (b - 1);
            b = c;

            int int3;
            Int16 c3 = (Int16)(a - (a / 120) * 120);
            Int16 d = (Int16)(b - (b / 120) * 120);
            a = a - c3;
            b = b - d;
            Int16 int1 = 0, int2 = 0;
            Random r = new Random();
            int1 = (Int16)r.Next(0, 255);
            int2 = (Int16)r.Next(0, 255);

            c3 = (byte)(c3 ^ int1);
            c3 = (byte)(c3 ^ int2);
            c3 = (byte)(c3 ^ d);
            c3 = (byte)(c3 ^ int2);
            int3 = CalculateEx_3("Function_1.Exp.lll", 128, 16, ref c3, ref d, ref int1, ref int2, KeyPath ,2000);
            c3 = (byte)((c3 >> 1) | (c3 << 7));
            c3 = (byte)((c3 >> 1) | (c3 << 7));
            c3 = (byte)(c3 ^ d);

            if (int3 != 0)
            {
                LastError = int3;
            }
            return c3 + a + b;
       }
        else
            return a * b;
	}

	/// <summary>
	/// Splits each absolute value into a multiple of 256 and a low byte. For example, 300 and 10
	/// give a=256, c=44, b=0, d=10. When c&gt;d the transformed c is added to a-b; otherwise c and
	/// d are swapped and the transformed c is subtracted. For a negative pair the result is
	/// negated.
	/// </summary>
	public long YDecrease(long a,long b)
	{
    bool biao;
        LastError = 0;
        bool biao1=false;
        if ((a > 0 && b > 0) || (a < 0 && b < 0))
        {
            if (a < 0 && b < 0)
            {
                a = -a;
                b = -b;
                biao1 = true;
            }
            Int16 c = (Int16)(a - (a / 256) * 256);
            Int16 d = (Int16)(b - (b / 256) * 256);
            a = a - c;
            b = b - d;

            int int3;
            Int16 int1 = 0, int2 = 0;
            Random r = new Random();
            int1 = (Int16)r.Next(0, 255);
            int2 = (Int16)r.Next(0, 255);
            if (c > d)
            {
                c = (byte)((c << 1) | (c >> 7));
                c = (byte)((c << 1) | (c >> 7));
                c = (byte)((c << 1) | (c >> 7));
                c = (byte)(c ^ int2);
                c = (byte)((c << 1) | (c >> 7));
                c = (byte)((c << 1) | (c >> 7));
                c = (byte)(c ^ ';');
                int3 = Function_1.CalculateEx_3("Function_1.Exp.lll", 144, 16, ref c, ref d, ref int1, ref int2, KeyPath ,2000);
                biao = true;
                
            }
            else
            {
            	Int16 int4;
            	int4=d;
            	d = c;
            	c=int4;
                c = (byte)((c << 1) | (c >> 7));
                c = (byte)((c << 1) | (c >> 7));
                c = (byte)((c << 1) | (c >> 7));
                c = (byte)(c ^ int2);
                c = (byte)((c << 1) | (c >> 7));
                c = (byte)((c << 1) | (c >> 7));
                c = (byte)(c ^ ';');
                int3 = Function_1.CalculateEx_3("Function_1.Exp.lll", 144, 16, ref c, ref d, ref int1, ref int2, KeyPath ,2000);
                biao = false;
                
            }
            if (int3 != 0)
            {
                LastError = int3;
            }
            if (biao)
            {
                if (biao1)
                    return -(a - b + c);
                else
                    return a - b + c;
            }
            else
            {
                if (biao1)
                    return -(a - b - c);
                else
                    return a - b - c;
            }   
      }
        else
            return a - b;
	}

	/// <summary>
	/// Only for a same-sign pair is p1 replaced: its low four bytes go through the DLL and byte
	/// steps, and a new 32-bit value is rebuilt, so higher bits are dropped. p2 is only made
	/// absolute. Mixed-sign pairs are compared as given. An operator other than "&gt;", "&lt;" or
	/// "=" sets LastError to -3 and returns false.
	/// </summary>
	public bool compare(long p1,long p2,string exp)
	{
		int int3;
		short c,d,e,f;
          	long c3,d3,e3,f3;
          	if ((p1 > 0 && p2 > 0) || (p1 < 0 && p2 < 0))
          	{
          		p1=Math.Abs(p1);
            p2 = Math.Abs(p2);
            c=(byte)p1;
            d=(byte)(p1>>8);
            e=(byte)(p1>>16);
            f=(byte)(p1>>24);
            int3=CalculateEx_3 ("Function_1.Exp.lll", 160, 16, ref  c, ref  d, ref  e, ref  f, KeyPath ,2000);
             if(int3!=0)
               {
                  LastError=int3;
                  return false;
               }

           c3=c;
           d3=d;
            e3=e;
            f3=f;

           c3=(byte)(c3^d3);
           e3 = (byte)((e3 >> 1) | (e3 << 7));
            f3 = (byte)((f3 >> 1) | (f3 << 7));
            c3 = (byte)((c3 << 1) | (c3 >> 7));
            c3 = (byte)(c3 ^ d3);
            e3 = (byte)((e3 << 1) | (e3 >> 7));
            c3 = (byte)((c3 << 1) | (c3 >> 7));
            c3 = (byte)c3;
            p1 = c3 | (d3 << 8) | (e3 << 16) | (f3 << 24);

        }
        if (exp == ">")
        {
            return p1 > p2;

        }
        else if (exp == "<")
        {
            return p1 < p2;
        }
        else if (exp == "=")
        {
            return p1 == p2;
        }
        else
        {
            LastError = -3;
            return false;
        }
	}

	/// <summary>
	/// Sends copies of four random values (r.Next(0,255) yields 0 to 254) and applies a fixed local
	/// transform to the originals. It returns true only when all four match what the DLL wrote
	/// back, and false on any native error.
	/// </summary>
	public bool CheckKey()
	{
		Int16 a,b,c,d,e,f,g,h;
     	Random r = new Random();
    
    	e=a=(Int16)r.Next(0,255);
    	f=b=(Int16)r.Next(0,255);
    	g=c=(Int16)r.Next(0,255);
    	h=d=(Int16)r.Next(0,255);
    	LastError=Function_1.CalculateEx_3("Function_1.Exp.lll", 176, 16, ref e, ref f, ref g, ref h, KeyPath ,2000);
    	if (LastError!=0)
    		return false;
	 	b=(byte)(b^c);
    	c=(byte)(c^'2');
     	a=(byte)(a^(246));
     	c=(byte)(c^5);
     	b=(byte)(b^d);
     	c=(byte)(c^150);
     	c=(byte)(c^b);
     	a=(byte)((a<<1)|(a>>7));
	
    	if (a==e && b==f && c==g && d==h)
     		return true;
      	else
      		return false;
	}
	/// <summary>
	/// Only a is encoded around the call, and b is passed through as b1. The result is true only
	/// when the final a1 equals 1. A native failure still yields a result, flagged only in
	/// LastError.
	/// </summary>
	public   bool Yor(bool a,bool b)
	{
		LastError = 0;

    Int16 a1, b1;
    int int3;
    if (a)
      a1 = 1;
    else
      a1 = 0;
    if (b)
      b1 = 1;
    else
      b1 = 0;
    Int16 int1 = 0, int2 = 0;
    Random r = new Random();
    int1 = (Int16)r.Next(0, 255);
    int2 = (Int16)r.Next(0, 255);
    a1 = (byte)((a1 >> 1) | (a1 << 7));
    a1 = (byte)(a1 ^ 228);
    a1 = (byte)((a1 >> 1) | (a1 << 7));
    a1 = (byte)(a1 ^ int1);
    a1 = (byte)(a1 ^ 202);
    a1 = (byte)((a1 >> 1) | (a1 << 7));
    int3 = CalculateEx_3("Function_1.Exp.lll", 192, 16, ref a1, ref b1, ref int1, ref int2, KeyPath ,2000);
    a1 = (byte)(a1 ^ int1);
    if (int3 != 0)
    {
      LastError = int3;
    }
    if (a1 == 1)
      return true;
    return false;
	}

	/// <summary>
	/// Same scheme as Yor at offset 208, with a different local transform around the call.
	/// </summary>
	public bool YAnd(bool a,bool b)
	{
		LastError = 0;
    
    Int16 a1, b1;
    int int3;
    if (a)
      a1 = 1;
    else
      a1 = 0;
    if (b)
      b1 = 1;
    else
      b1 = 0;
    Int16 int1 = 0, int2 = 0;
    Random r = new Random();
    int1 = (Int16)r.Next(0, 255);
    int2 = (Int16)r.Next(0, 255);
    a1 = (byte)(a1 ^ 111);
    a1 = (byte)((a1 >> 1) | (a1 << 7));
    int3 = CalculateEx_3("Function_1.Exp.lll", 208, 16, ref a1, ref b1, ref int1, ref int2, KeyPath ,2000);
    a1 = (byte)((a1 << 1) | (a1 >> 7));
    a1 = (byte)(a1 ^ int1);
    a1 = (byte)((a1 >> 1) | (a1 << 7));
    a1 = (byte)(a1 ^ int1);
    a1 = (byte)(a1 ^ 67);
    if (int3 != 0)
    {
      LastError = int3;
    }
    if (a1 == 1)
      return true;
    return false;
	}
}
