/*
 * Wraps native functions from ClientKeyDll.dll that work with a hardware key through the files
 * function_2.Exp and function_2.Exp.lll. Ini or Ini_3 must run first: they search for the key and
 * store its path in the static KeyPath, which every later native call passes on. Each arithmetic,
 * string or logic operation splits its operands into small values and sends them to CalculateEx_3
 * with its own start offset. It then rotates and XORs the returned values and puts the result back
 * together. Errors go into the static LastError, which callers read through YGetLastError after
 * each operation.
 */
using System.Text;
using System.Runtime.InteropServices;
using System;
using System.Windows.Forms;

/// <summary>
/// 这个类包含了加密锁中的加密程序（function_2.Exp）中的所有函数，放在这
/// 个类里以方便使用。
/// </summary>
public class Function_2
{
    /// <summary>
    /// Static, so every instance shares it and the constructor resets it for all of them. Most
    /// operations set it to 0 on entry and store any nonzero native result here.
    /// </summary>
    static long LastError; //最近的调用产生的错误代码。
    /// <summary>
    /// Static and null until Ini or Ini_3 copies the native output buffer into it; every
    /// CalculateEx_3 and E_Ex_3 call in this class passes it.
    /// </summary>
    static string KeyPath; //加密锁路径。

    /// <summary>
    /// 定义了ClientKeyDLL.dll中的一系列简单函数。
    /// </summary>
    [DllImport("ClientKeyDll.dll", EntryPoint = "FindPort_3")]
    public extern static int FindPort_3(string filename, int start
        , StringBuilder OutKeyPath);

    [DllImport("ClientKeyDll.dll", EntryPoint = "FindPort_4")]
    public extern static int FindPort_4(string filename, int start
        , string HKey
        , string LKey
        , StringBuilder OutKeyPath);

    [DllImport("ClientKeyDll.dll", EntryPoint = "Cal_2")]
    public extern static int Cal_2(string filename, int start, int pos
        , ref Int16 a, ref Int16 b
        , ref Int16 c, ref Int16 d
        , string KeyPah, int cycle);

    /// <summary>
    /// The four Int16 values are passed by ref, so the native call can overwrite them; callers read
    /// them back as results. Every call in this class passes 16 as pos and 2000 as cycle. Each
    /// operation uses its own start value, from 32 up to 208 in steps of 16.
    /// </summary>
    [DllImport("ClientKeyDll.dll", EntryPoint = "CalculateEx_3")]
    public extern static int CalculateEx_3(string filename, int start, int pos
        , ref Int16 a, ref Int16 b
        , ref Int16 c, ref Int16 d
        , string KeyPah, int cycle);

    [DllImport("ClientKeyDll.dll", EntryPoint = "E_Ex_3")]
    public extern static int E_Ex_3(string HKey, string LKey
        , string filename, string filename_lll
        , string KeyPah);

    /// <summary>
    /// Returns 0 on success; ServerConnect stores the value in LastError.
    /// </summary>
    [DllImport("ClientKeyDll.dll", EntryPoint = "ConnectServer")]
    public extern static int ConnectServer(string servername
        , int port);

    [DllImport("ClientKeyDll.dll", EntryPoint = "DisconnectServer")]
    public extern static int DisconnectServer();

    /// <summary>
    /// Called by ServerConnect after every connect attempt, whether or not the connection
    /// succeeded.
    /// </summary>
    [DllImport("ClientKeyDll.dll", EntryPoint = "AutoDisConnect")]
    public extern static void AutoDisConnect(uint timer, bool biao);

    /// <summary>
    /// 构造函数。
    /// </summary>
    public Function_2()
    {
        // Resets the shared static field, so creating a new instance also clears the error another
        // instance left.
        LastError = 0;
    }

    /// <summary>
    /// 调用此函数以连接服务器。
    /// </summary>
    /// <param name="servername">注册服务器程序的名字</param>
    /// <param name="port">端口号</param>
    /// <returns>错误代码，>=0表示成功，<0表示错误代码。成功执行
    /// 某项操作必须判定在不调用其它操作时，YGetLastError=0表示操作成功。
    /// 错误代码可能为下面这些：
    /// 0：成功运行。
    /// -101:内存不足
    /// -102:没有注册锁的操作权限
    /// -103:没有连接上加密程序框架
    /// -104:注册操作忙，可以再等待一会完成操作
    /// -201:加密狗注册口令错误
    /// -202:不存在对应的加密狗或输入授权号错误
    /// -203:加密狗剩余注册次数用完，无法再注册
    /// -204:文件中没有加密数据
    /// -205:注册号与加密文件中的锁不符
    /// -206:加密处理过程中发现文件读写错误(权限不够 或 U盘不可写 或 程序无写权限)
    /// -207:要解密的文件不是加密文件或者格式已经破坏
    /// -208:加密狗或用户口令错误解密被拒绝
    /// -209:不存在算法加密狗
    /// -301:要运算的加密单元不存在
    /// -302:运算过程中数据发生溢出
    /// -303:算法锁不允许外部设定计算数据，无法完成运算
    /// -304:运算过程发生参数错误
    /// -305:一个实际应用程序，一次运行中，请先调用一次找锁函数，不要频繁找锁</returns>
    public long ServerConnect(string servername, int port)
    {
        // A nonzero result shows a message box with the code but does not return early.
        LastError = ConnectServer(servername, port);
        if (LastError != 0) MessageBox.Show("不能连接服务器程序，错误码为："
            + LastError.ToString());
        // Runs even when ConnectServer failed, then the connect result is returned unchanged.
        AutoDisConnect(20000, true);
        return LastError;
    }

    /// <summary>
    /// 您在最后必须调用一次此函数才可以断开连接。
    /// 使用了此函数并不意味着当前程序会脱离所有的子类程序。当前程序只所以能从子类程序中
    /// 脱离出来，是由于超过了设定的时间。
    /// </summary>
    public int ServerDisConnect()
    {
        return DisconnectServer();
    }

    /// <summary>
    /// 调用此函数以得到操作的错误代码。
    /// 成功执行某项操作必须判定在不调用其它操作时，YGetLastError=0表示操作成功。
    /// </summary>
    public long YGetLastError()
    {
        return LastError;
    }

    /// <summary>
    /// 无需注册调用此函数初始化所有函数。
    /// </summary>
    public void Ini()
    {
        // Output buffer with capacity 260 that the native search fills with the key path; it stays
        // empty if nothing is written.
        StringBuilder aa = new StringBuilder("", 260);
        // Start 0 and no passwords, unlike Ini_3, which passes start 16 and HKey/LKey to
        // FindPort_4. No message is shown here, so callers must check YGetLastError.
        LastError = FindPort_3("function_2.Exp", 0, aa);
        KeyPath = aa.ToString();
    }

    /// <summary>
    /// 需要注册调用这个函数初始化所有函数。
    /// </summary>
    /// <param name="HKey">注册口令高8位</param>
    /// <param name="LKey">注册口令低8位</param>
    /// <returns>初始化是否成功</returns>
    public bool Ini_3(string HKey, string LKey)
    {
        StringBuilder aa = new StringBuilder("", 260);
        // Same search as Ini but with the two password halves; KeyPath is assigned even when the
        // search fails.
        LastError = FindPort_4("function_2.Exp", 16, HKey, LKey, aa);
        KeyPath = aa.ToString();

        if (LastError != 0)//没找到加密锁
        {
            // -201 gets its own message; any other nonzero code gets the generic "key not found"
            // message.
            if (LastError == -201)
            {
                MessageBox.Show("找不到指定的加密文件，请检查加密文件是否在程序的目录下.");
            }
            else
            {
                MessageBox.Show("不存在对应的加密锁或输入授权号错误");
            }
            return false;
        }

        // Passes both file names and the found key path. function_2.Exp.lll is the file every
        // later CalculateEx_3 call uses. Only the key search decides the return value; a nonzero
        // result here only shows a message.
        if (0 != E_Ex_3(HKey, LKey, "function_2.Exp", "function_2.Exp.lll", KeyPath))
        {
            MessageBox.Show("注册失败");
        }
        return true;
    }

    /// <summary>
    /// 相当于声明了一个字符串变量并返回已经加密了的数据。
    /// </summary>
    /// <param name="s1">此变量一定要有初始化值。</param>
    /// <param name="s2">参与加密的字符串，即需要加密的字符串。</param>
    /// <returns>被加密的字符串。</returns>
    public string Ystrcat(string s1, string s2)
    {
        LastError = 0;
        // ToCharArray throws on a null string, so both arguments must be non-null; empty strings
        // are allowed.
        char[] charArray = s1.ToCharArray();

        char[] charArray2 = s2.ToCharArray();

        Int16 cc = 0;
        Int16 dd = 0;
        Int16 ee = 0;
        Int16 ff = 0;

        // Only the first two chars of each string take part. The length checks keep empty or
        // one-char strings from indexing past the array, and missing chars leave their parts at 0.
        if (s1.Length > 0)
        {
            // Splits a UTF-16 char into its high byte (cc) and low byte (dd). For example, 'A'
            // (0x0041) gives cc = 0 and dd = 0x41.
            cc = (Int16)(charArray[0] >> 8); dd = (Int16)(charArray[0] & 0xff);
        }
        if (s1.Length > 1)
        {
            ee = (Int16)(charArray[1] >> 8); ff = (Int16)(charArray[1] & 0xff);
        }

        // First of two calls with start 32: one for s1 here, one for s2 below.
        int result = CalculateEx_3("function_2.Exp.lll", 32, 16, ref cc, ref dd
            , ref ee, ref ff, KeyPath, 2000);

        // (byte)((x >> 1) | (x << 7)) is an 8-bit rotate right by one for values 0..255, e.g. 0x81
        // becomes 0xC0. The (x << 1) | (x >> 7) form rotates left. The byte cast keeps only the
        // low 8 bits of whatever the native call returned.
        dd = (byte)(dd ^ ff);
        dd = (byte)((dd >> 1) | (dd << 7));

        dd = (byte)(dd ^ ff);
        dd = (byte)((dd << 1) | (dd >> 7));

        ff = (byte)(ff ^ cc);
        ff = (byte)(ff ^ ee);

        dd = (byte)(dd ^ ff);
        ee = (byte)(ee ^ cc);

        // The error is checked only after the local transforms. On failure, LastError holds the
        // native code and null is returned, so callers must handle null.
        if (result != 0)
        {
            LastError = result;
            return null;
        }

        if (s1.Length > 0)
        {
            // Rebuilds the char as (high << 8) | low; for cc = 0 and dd = 0x41 this gives 'A'
            // again. The third and later chars are copied unchanged.
            charArray[0] = (char)(cc << 8); charArray[0] = (char)(charArray[0] | (ushort)dd);
        }
        if (s1.Length > 1)
        {
            charArray[1] = (char)(ee << 8); charArray[1] = (char)(charArray[1] | (ushort)ff);
        }
        if (s1.Length > 0)
        {
            s1 = new string(charArray);
        }

        // The four parts are reused for s2; if s2 is shorter than two chars, the missing parts
        // keep the values left over from s1.
        if (s2.Length > 0)
        {
            cc = (Int16)(charArray2[0] >> 8); dd = (Int16)(charArray2[0] & 0xff);
        }
        if (s2.Length > 1)
        {
            ee = (Int16)(charArray2[1] >> 8); ff = (Int16)(charArray2[1] & 0xff);
        }

        result = CalculateEx_3("function_2.Exp.lll", 32, 16, ref cc, ref dd
            , ref ee, ref ff, KeyPath, 2000);

        dd = (byte)(dd ^ ff);
        dd = (byte)((dd >> 1) | (dd << 7));

        dd = (byte)(dd ^ ff);
        dd = (byte)((dd << 1) | (dd >> 7));

        ff = (byte)(ff ^ cc);
        ff = (byte)(ff ^ ee);

        dd = (byte)(dd ^ ff);
        ee = (byte)(ee ^ cc);

        if (result != 0)
        {
            LastError = result;
            return null;
        }

        if (s2.Length > 0)
        {
            charArray2[0] = (char)(cc << 8); charArray2[0] = (char)(charArray2[0] | (ushort)dd);
        }
        if (s2.Length > 1)
        {
            charArray2[1] = (char)(ee << 8); charArray2[1] = (char)(charArray2[1] | (ushort)ff);
        }
        if (s2.Length > 0)
        {
            s2 = new string(charArray2);
        }

        // Concatenates the two transformed strings, so the result has length s1.Length +
        // s2.Length.
        return s1 + s2;
    }

    /// <summary>
    /// 加密的字符串比较函数，原型为int strcmp(const char *s1,const char *s2)。
    /// </summary>
    /// <param name="s1">待比较的字符串常量或变量。</param>
    /// <param name="s2">待比较的字符串常量或变量。</param>
    /// <returns><0表示s1的值小于s2；=0表示s1==s2；>0表示s1的值大于s2。
    /// 判定YGetLastError()=0是函数执行成功的标志。</returns>
    public int YCompareString(string s1, string s2)
    {
        LastError = 0;
        char[] charArray1 = s1.ToCharArray();
        char[] charArray2 = s2.ToCharArray();

        Int16 cc = 0;
        Int16 dd = 0;
        Int16 ee = 0;
        Int16 ff = 0;
        if (s1.Length > 0)
        {
            // The first char of s1 goes into cc/dd and the first char of s2 into ee/ff, so a
            // single call with start 48 covers both strings.
            cc = (Int16)(charArray1[0] >> 8); dd = (Int16)(charArray1[0] & 0xff);
        }
        if (s2.Length > 0)
        {
            ee = (Int16)(charArray2[0] >> 8); ff = (Int16)(charArray2[0] & 0xff);
        }
        // Only the first char of each string is sent; the rest of each string is compared
        // unchanged.
        int result = CalculateEx_3("function_2.Exp.lll", 48, 16, ref cc, ref dd
            , ref ee, ref ff, KeyPath, 2000);
        dd = (byte)(dd ^ ee);
        cc = (byte)(cc ^ 12);
        ff = (byte)(ff ^ dd);
        cc = (byte)((cc >> 1) | (cc << 7));
        dd = (byte)(dd ^ cc);
        ff = (byte)(ff ^ 59);
        ee = (byte)(ee ^ cc);
        cc = (byte)((cc << 1) | (cc >> 7));

        // On failure the result is 0, which looks like "equal", so callers must check
        // YGetLastError before trusting a 0.
        if (result != 0)
        {
            LastError = result;
            return 0;
        }

        if (s1.Length > 0)
        {
            charArray1[0] = (char)(cc << 8); charArray1[0] = (char)(charArray1[0] | (ushort)dd);
        }
        if (s2.Length > 1)
        {
            charArray2[0] = (char)(ee << 8); charArray2[0] = (char)(charArray2[0] | (ushort)ff);
        }
        if (s1.Length > 0)
        {
            s1 = new string(charArray1);
        }
        if (s2.Length > 0)
        {
            s2 = new string(charArray2);
        }

        // string.CompareTo uses culture-sensitive comparison, so it can order strings differently
        // from the ordinal, char-by-char order of C strcmp.
        return s1.CompareTo(s2);

    }

    /// <summary>
    /// 加密的字符串复制函数，原型为strcpy(char *s1, const char *s2)。
    /// </summary>
    /// <param name="s1">被复制的字符串常量或变量</param>
    /// <returns>复制后的字符串。判定YGetLastError()=0是函数执行成功的标志。</returns>
    public string Ystrcpy(string s1)
    {
        LastError = 0;
        char[] charArray = s1.ToCharArray();

        Int16 cc = 0;
        Int16 dd = 0;
        Int16 ee = 0;
        Int16 ff = 0;
        // Same two-char split as Ystrcat, for one string, with start 64.
        if (s1.Length > 0)
        {
            cc = (Int16)(charArray[0] >> 8); dd = (Int16)(charArray[0] & 0xff);
        }
        if (s1.Length > 1)
        {
            ee = (Int16)(charArray[1] >> 8); ff = (Int16)(charArray[1] & 0xff);
        }
        // On a nonzero result, null is returned after the transforms and LastError keeps the code.
        int result = CalculateEx_3("function_2.Exp.lll", 64, 16, ref cc, ref dd
            , ref ee, ref ff, KeyPath, 2000);
        dd = (byte)((dd >> 1) | (dd << 7));
        cc = (byte)((cc >> 1) | (cc << 7));
        dd = (byte)(dd ^ 41);
        dd = (byte)(dd ^ ee);
        ff = (byte)((ff >> 1) | (ff << 7));
        ee = (byte)((ee << 1) | (ee >> 7));
        ee = (byte)(ee ^ dd);
        cc = (byte)(cc ^ dd);



        if (result != 0)
        {
            LastError = result;
            return null;
        }

        // Only the first two chars are rebuilt; an empty string comes back as "".
        if (s1.Length > 0)
        {
            charArray[0] = (char)(cc << 8); charArray[0] = (char)(charArray[0] | (ushort)dd);
        }
        if (s1.Length > 1)
        {
            charArray[1] = (char)(ee << 8); charArray[1] = (char)(charArray[1] | (ushort)ff);
        }
        if (s1.Length > 0)
        {
            s1 = new string(charArray);
        }
        return s1;
    }

    /// <summary>
    /// 加密的加法函数。
    /// </summary>
    /// <param name="a">加数。</param>
    /// <param name="b">加数。</param>
    /// <returns>和。判定YGetLastError()=0是函数执行成功的标志。</returns>
    public long YAdd(long a, long b)
    {
        LastError = 0;
        bool ff = false;
        // Only operands with the same sign go to the key; mixed signs and any zero operand fall
        // through to a plain a + b.
        if ((a > 0 && b > 0) || (a < 0 && b < 0))
        {
            // Both negative: the magnitudes are added and the sign is restored on return through
            // ff.
            if (a < 0 && b < 0)
            {
                a = -a; b = -b;
                ff = true;
            }
            // Splits each operand into a remainder below 120 and a multiple of 120. For a = 250
            // and b = 130: dd = 10, ee = 10, a = 240, b = 120, so the return is dd + 360, where dd
            // is the value derived after the call.
            Int16 dd = (Int16)(a - (((a / 120)) * 120));
            Int16 ee = (Int16)(b - (((b / 120)) * 120));
            a = a - dd;
            b = b - ee;

            Int16 dd_1 = 0;
            Int16 ee_1 = 0;
            System.Random r;
            r = new Random();
            // Random.Next(0, 255) returns 0..254. A new Random is created on each call.
            dd_1 = (Int16)r.Next(0, 255);
            ee_1 = (Int16)r.Next(0, 255);
            dd = (byte)(dd ^ ee_1);
            dd = (byte)((dd >> 1) | (dd << 7));
            // On failure LastError is set, but the sum is still returned, built from whatever dd
            // then holds.
            int result = CalculateEx_3("function_2.Exp.lll", 80, 16, ref dd, ref ee
                , ref dd_1, ref ee_1, KeyPath, 2000);
            dd = (byte)(dd ^ ee);
            dd = (byte)(dd ^ dd_1);
            dd = (byte)((dd >> 1) | (dd << 7));
            dd = (byte)((dd >> 1) | (dd << 7));
            dd = (byte)(dd ^ ee_1);
            if (result != 0)
            {
                LastError = result;
            }
            // For two negatives, e.g. -250 and -130, the same path runs on 250 and 130 and the
            // result is negated.
            if (ff)
                return -1 * (dd + a + b);
            else
                return (dd + a + b);
        }
        else
        {
            // Mixed signs or a zero operand skip the key, so LastError stays 0.
            return a + b;
        }
    }

    /// <summary>
    /// 加密的赋值函数。
    /// </summary>
    /// <param name="a">需要被加密的值。</param>
    /// <returns>加密后的值。判定YGetLastError()=0是函数执行成功的标志。</returns>
    public long YSetValue(long a)
    {
        LastError = 0;
        bool ff = false;
        // The sign is removed here and put back on return.
        if (a < 0)
        {
            a = -a;
            ff = true;
        }
        // Splits the value into a low part below 256 and a multiple of 256. For example, 1000
        // gives dd = 232 and a = 768, so the return is dd + 768, using the dd left after the call
        // and the transforms below.
        Int16 dd = (Int16)(a - (((a / 256)) * 256));
        a = a - dd;

        Int16 ee = 0;
        Int16 dd_1 = 0;
        Int16 ee_1 = 0;

        System.Random r;
        r = new Random();
        // Only dd carries caller data; ee, dd_1 and ee_1 are random values sent along with it.
        ee = (Int16)r.Next(0, 255);
        dd_1 = (Int16)r.Next(0, 255);
        ee_1 = (Int16)r.Next(0, 255);

        int result = CalculateEx_3("function_2.Exp.lll", 96, 16, ref dd, ref ee
            , ref dd_1, ref ee_1, KeyPath, 2000);

        // Copies of the returned values. Of the transforms below, only dd feeds the returned
        // result.
        Int16 cc = ee;
        Int16 ff_1 = dd_1;
        Int16 gg = ee_1;

        gg = (byte)(gg ^ 129);
        dd = (byte)(dd ^ ff_1);
        ff_1 = (byte)((ff_1 << 1) | (ff_1 >> 7));
        cc = (byte)(cc ^ 100);
        dd = (byte)(dd ^ 218);
        ff_1 = (byte)((ff_1 << 1) | (ff_1 >> 7));
        gg = (byte)(gg ^ cc);
        ff_1 = (byte)((ff_1 << 1) | (ff_1 >> 7));

        // On failure the result is 0, which can also be a real value, so check YGetLastError.
        if (result != 0)
        {
            LastError = result;
            return 0;
        }

        if (ff)
            return -1 * (dd + a);
        else
            return (dd + a);
    }

    /// <summary>
    /// 加密的除法函数。
    /// </summary>
    /// <param name="a">被除数。</param>
    /// <param name="b">除数。</param>
    /// <returns>商。判定YGetLastError()=0是函数执行成功的标志。</returns>
    public long YDivide(long a, long b)
    {
        LastError = 0;
        bool ff;

        // Zero or mixed signs skip the key and use plain long division: b = 0 throws
        // DivideByZeroException, and the quotient truncates toward zero, e.g. -7 / 2 = -3.
        if ((a > 0 && b > 0) || (a < 0 && b < 0))
        {
            a = Math.Abs(a);
            b = Math.Abs(b);

            // a becomes (a + b) / b and b becomes 1. For example, a = 10, b = 5 gives a = 3. Then
            // dd = 3 and a = 0, and since dd > 1 the first branch runs.
            a = ((a + b) / b);
            b = 1;
            Int16 dd = (Int16)(a - (((a / 256)) * 256));
            a = a - dd;
            Int16 ee;
            Int16 dd_1 = 0;
            Int16 ee_1 = 0;
            int result;

            System.Random r;
            r = new Random();
            dd_1 = (Int16)r.Next(0, 255);
            ee_1 = (Int16)r.Next(0, 255);

            // The branch picks whether the value derived from dd is added to or subtracted from a;
            // both branches call the key with start 112.
            if (dd > b)
            {
                ee = (Int16)b;
                dd = (byte)((dd >> 1) | (dd << 7));
                result = CalculateEx_3("function_2.Exp.lll", 112, 16, ref dd, ref ee
                    , ref dd_1, ref ee_1, KeyPath, 2000);
                dd = (byte)(dd ^ dd_1);
                dd = (byte)((dd >> 1) | (dd << 7));
                dd = (byte)(dd ^ ee_1);
                dd = (byte)((dd << 1) | (dd >> 7));
                dd = (byte)((dd << 1) | (dd >> 7));
                dd = (byte)(dd ^ dd_1);
                ff = true;
            }
            else
            {

                ee = (Int16)b;
                ee = dd;
                dd = ee;
                dd = (byte)((dd >> 1) | (dd << 7));
                result = CalculateEx_3("function_2.Exp.lll", 112, 16, ref dd, ref ee
                    , ref dd_1, ref ee_1, KeyPath, 2000);
                dd = (byte)(dd ^ dd_1);
                dd = (byte)((dd >> 1) | (dd << 7));
                dd = (byte)(dd ^ ee_1);
                dd = (byte)((dd << 1) | (dd >> 7));
                dd = (byte)((dd << 1) | (dd >> 7));
                dd = (byte)(dd ^ dd_1);
                ff = false;
            }

            b = ee;

            if (result != 0)
            {
                LastError = result;
            }

            // Both branches clamp a negative result to 0, so this path never returns a negative
            // number.
            if (ff)
            {
                if (a + dd < 0)
                    return 0;
                return (a + dd);
            }
            else
            {
                if (a - dd < 0)
                    return 0;
                return (a - dd);
            }
        }
        else
        {
            // Here b can still be 0, in which case the exception propagates to the caller.
            return a / b;
        }
    }

    /// <summary>
    /// 加密的乘法函数。
    /// </summary>
    /// <param name="a">被乘数。</param>
    /// <param name="b">乘数。</param>
    /// <returns>积。判定YGetLastError()=0是函数执行成功的标志。</returns>
    public long YMultiply(long a, long b)
    {
        LastError = 0;
        // Zero or mixed signs use plain a * b without the key.
        if ((a > 0 && b > 0) || (a < 0 && b < 0))
        {
            a = Math.Abs(a);
            b = Math.Abs(b);

            // a * (b - 1) + a equals a * b, so the product is split into these two terms. For a =
            // 7, b = 5: a = 28 and b = 7, and 28 + 7 = 35.
            long cc = a;
            a = a * (b - 1);
            b = cc;

            // Each term is split into a remainder below 120 and a multiple of 120. With 28 and 7
            // both multiples are 0, so dd = 28 and ee = 7 before the transforms.
            Int16 dd = (Int16)(a - (((a / 120)) * 120));
            Int16 ee = (Int16)(b - (((b / 120)) * 120));


            a = a - dd;
            b = b - ee;

            Int16 dd_1 = 0;
            Int16 ee_1 = 0;

            System.Random r;
            r = new Random();
            dd_1 = (Int16)r.Next(0, 255);
            ee_1 = (Int16)r.Next(0, 255);

            // dd is transformed with fixed constants before the call with start 128 and again
            // after it.
            dd = (byte)(dd ^ 6);
            dd = (byte)((dd >> 1) | (dd << 7));
            dd = (byte)(dd ^ 140);
            dd = (byte)((dd << 1) | (dd >> 7));
            dd = (byte)(dd ^ 165);
            int result = CalculateEx_3("function_2.Exp.lll", 128, 16, ref dd, ref ee
                , ref dd_1, ref ee_1, KeyPath, 2000);
            dd = (byte)((dd << 1) | (dd >> 7));
            dd = (byte)(dd ^ 177);
            if (result != 0)
            {
                LastError = result;
            }
            // The sign is not restored, which matches the product of two same-signed numbers being
            // positive. On failure the value is still returned, with LastError set.
            return (dd + a + b);
        }
        else
        {
            // Zero or mixed-sign operands skip the key, so LastError stays 0.
            return a * b;
        }
    }

    /// <summary>
    /// 加密的减法函数。
    /// </summary>
    /// <param name="a">被减数。</param>
    /// <param name="b">减数。</param>
    /// <returns>差。判定YGetLastError()=0是函数执行成功的标志。</returns>
    public long YDecrease(long a, long b)
    {
        bool greater;
        bool ff = false;
        LastError = 0;
        // Zero or mixed signs use plain a - b. Two negatives are negated first and the result is
        // negated back through ff.
        if ((a > 0 && b > 0) || (a < 0 && b < 0))
        {
            if (a < 0 && b < 0)
            {
                a = -a; b = -b;
                ff = true;
            }
            // Splits each operand into a low part below 256 and a multiple of 256. For a = 1000
            // and b = 300: dd = 232, ee = 44, a = 768, b = 256, so a - b = 512 and dd > ee picks
            // the first branch.
            Int16 dd = (Int16)(a - (((a / 256)) * 256));
            Int16 ee = (Int16)(b - (((b / 256)) * 256));
            a = a - dd;
            b = b - ee;

            Int16 dd_1 = 0;
            Int16 ee_1 = 0;
            int result;

            System.Random r;
            r = new Random();
            dd_1 = ((Int16)r.Next(0, 255));
            ee_1 = ((Int16)r.Next(0, 255));
            Int16 ff_1;
            // The larger low part is always passed first. greater then decides whether the derived
            // dd is added to or subtracted from a - b.
            if (dd > ee)
            {
                result = CalculateEx_3("function_2.Exp.lll", 144, 16, ref dd, ref ee
                    , ref dd_1, ref ee_1, KeyPath, 2000);
                dd = (byte)(dd ^ ee);
                dd = (byte)(dd ^ 137);
                dd = (byte)((dd << 1) | (dd >> 7));
                dd = (byte)(dd ^ ee_1);
                dd = (byte)(dd ^ 186);
                dd = (byte)(dd ^ dd_1);
                dd = (byte)(dd ^ ee);
                greater = true;
            }
            else
            {

                // Swaps dd and ee through ff_1, so the call with start 144 again gets the larger
                // value first.
                ff_1 = ee;
                ee = dd;
                dd = ff_1;
                result = CalculateEx_3("function_2.Exp.lll", 144, 16, ref dd, ref ee
                    , ref dd_1, ref ee_1, KeyPath, 2000);
                dd = (byte)(dd ^ ee);
                dd = (byte)(dd ^ 137);
                dd = (byte)((dd << 1) | (dd >> 7));
                dd = (byte)(dd ^ ee_1);
                dd = (byte)(dd ^ 186);
                dd = (byte)(dd ^ dd_1);
                dd = (byte)(dd ^ ee);
                greater = false;
            }
            if (result != 0)
            {
                LastError = result;
            }

            // On failure LastError is set, but a result is still computed from the current dd.
            if (greater)
            {
                if (ff)
                    return -1 * (a - b + dd);
                else
                    return (a - b + dd);
            }
            else
            {
                if (ff)
                    return -1 * (a - b - dd);
                else
                    return (a - b - dd);
            }
        }
        else
        {
            return a - b;
        }
    }

    /// <summary>
    /// 加密的比较函数。
    /// </summary>
    /// <param name="p1">操作数1。</param>
    /// <param name="p2">操作数2。</param>
    /// <param name="exp">只能在">"、"<"和"="中选一。</param>
    /// <returns>true表示为真；false表示为假或出错</returns>
    public bool compare(long p1, long p2, string exp)
    {
        int aa;
        // Only same-signed, nonzero operands are sent to the key. Otherwise p1 and p2 are compared
        // directly, and LastError is not changed unless exp is invalid.
        if (((p1 > 0) && (p2 > 0)) || ((p1 < 0) && (p2 < 0)))
        {
            p1 = Math.Abs(p1);
            p2 = Math.Abs(p2);

            // Casting to byte keeps the low 8 bits. For p1 = 0x01020304: dd1 = 4, ee1 = 3, ff1 =
            // 2, gg1 = 1. Bits above 31 are not sent.
            Int16 dd1 = (byte)(p1);
            Int16 ee1 = (byte)(p1 >> 8);
            Int16 ff1 = (byte)(p1 >> 16);
            Int16 gg1 = (byte)(p1 >> 24);

            // On failure the method returns false at once, which cannot be told apart from a false
            // comparison without YGetLastError.
            aa = CalculateEx_3("function_2.Exp.lll", 160, 16, ref dd1, ref ee1, ref ff1
                , ref gg1, KeyPath, 2000);
            if (aa != 0)
            {
                LastError = aa;
                return false;
            }

            long cc1 = dd1;
            long ll1 = ee1;
            long jj1 = ff1;
            long hh1 = gg1;
            jj1 = (byte)((jj1 << 1) | (jj1 >> 7));
            hh1 = (byte)(hh1 ^ cc1);
            cc1 = (byte)(cc1 ^ hh1);
            cc1 = (byte)((cc1 >> 1) | (cc1 << 7));
            jj1 = (byte)(jj1 ^ 136);
            ll1 = (byte)(ll1 ^ 165);
            ll1 = (byte)(ll1 ^ jj1);
            ll1 = (byte)(ll1 ^ cc1);
            // Rebuilds p1 from the four derived bytes, low byte first; p2 keeps its absolute value
            // unchanged.
            p1 = cc1 | (ll1 << 8) | (jj1 << 16) | (hh1 << 24);

        }

        // The operator must be exactly ">", "<" or "=". For negative operands both sides were made
        // absolute first, so the comparison is between magnitudes.
        if (exp == ">")
        {
            return (p1 > p2);
        }
        else if (exp == "<")
        {
            return (p1 < p2);
        }
        else if (exp == "=")
        {
            return (p1 == p2);
        }
        else
        {
            // Any other operator string, including null, sets -3 and returns false.
            LastError = -3;
            return false;
        }

    }

    /// <summary>
    /// 检测是否插上了加密锁
    /// </summary>
    /// <returns>true表示插上加密锁</returns>
    public bool CheckKey()
    {
        Int16 dd, ee, ff, gg;
        Int16 hh, ii, jj, kk;
        System.Random r;
        r = new Random();
        // Each random value goes into two variables: gg, hh, ii and jj are sent to the key, while
        // dd, ee, ff and kk keep the originals to check against.
        gg = dd = ((Int16)r.Next(0, 255));
        hh = ee = ((Int16)r.Next(0, 255));
        ii = ff = ((Int16)r.Next(0, 255));
        jj = kk = ((Int16)r.Next(0, 255));

        // Start 176. A nonzero result is stored directly and gives false.
        LastError = CalculateEx_3("function_2.Exp.lll", 176, 16, ref gg, ref hh, ref ii
                , ref jj, KeyPath, 2000);

        if (LastError != 0)
            return false;

        // Derives the expected values from the kept originals. ff is not transformed, so the third
        // returned value must equal what was sent.
        ee = (byte)(ee ^ ff);
        kk = (byte)((kk >> 1) | (kk << 7));
        kk = (byte)(kk ^ ff);
        ee = (byte)((ee >> 1) | (ee << 7));
        kk = (byte)(kk ^ ee);
        dd = (byte)(dd ^ ff);
        ee = (byte)((ee << 1) | (ee >> 7));
        kk = (byte)(kk ^ 130);
        // Returns true only when all four returned values match the expected values derived
        // locally.
        if ((dd == gg) && (ee == hh) && (ff == ii) && (kk == jj))
            return true;
        else
            return false;

    }

    /// <summary>
    /// 加密的逻辑或操作。
    /// </summary>
    /// <param name="a">操作数1。</param>
    /// <param name="b">操作数2。</param>
    /// <returns>结果。ture表示为真；false表示为假或出错</returns>
    public bool Yor(bool a, bool b)
    {
        LastError = 0;
        Int16 dd, ee;
        // Maps each bool to 0 or 1; only these two inputs are used.
        if (a)
            dd = 1;
        else
            dd = 0;

        if (b)
            ee = 1;
        else
            ee = 0;

        Int16 dd_1 = 0;
        Int16 ee_1 = 0;

        System.Random r;
        r = new Random();
        dd_1 = (Int16)r.Next(0, 255);
        ee_1 = (Int16)r.Next(0, 255);

        // dd is transformed with fixed constants before the call with start 192. ee is sent as
        // plain 0 or 1 alongside two random values.
        dd = (byte)(dd ^ 142);
        dd = (byte)((dd >> 1) | (dd << 7));
        dd = (byte)((dd >> 1) | (dd << 7));
        dd = (byte)(dd ^ 110);
        dd = (byte)((dd >> 1) | (dd << 7));
        dd = (byte)((dd >> 1) | (dd << 7));
        dd = (byte)(dd ^ 15);
        int result = CalculateEx_3("function_2.Exp.lll", 192, 16, ref dd, ref ee
            , ref dd_1, ref ee_1, KeyPath, 2000);
        // On failure LastError is set but execution goes on, and the result is still taken from
        // dd.
        if (result != 0)
        {
            LastError = result;
        }

        // True only if dd comes back as exactly 1; any other value, including one left by a failed
        // call, gives false.
        if (dd == 1)
            return true;
        else
            return false;

    }

    /// <summary>
    /// 加密的逻辑与操作。
    /// </summary>
    /// <param name="a">操作数1。</param>
    /// <param name="b">操作数2。</param>
    /// <returns>结果。ture表示为真；false表示为假或出错</returns>
    public bool YAnd(bool a, bool b)
    {
        LastError = 0;
        Int16 dd, ee;
        if (a)
            dd = 1;
        else
            dd = 0;

        if (b)
            ee = 1;
        else
            ee = 0;

        Int16 dd_1 = 0;
        Int16 ee_1 = 0;

        System.Random r;
        r = new Random();
        dd_1 = (Int16)r.Next(0, 255);
        ee_1 = (Int16)r.Next(0, 255);

        // dd is rotated left twice and XORed with the random dd_1, which is also sent as the third
        // value of the call with start 208.
        dd = (byte)((dd << 1) | (dd >> 7));
        dd = (byte)((dd << 1) | (dd >> 7));
        dd = (byte)(dd ^ dd_1);
        int result = CalculateEx_3("function_2.Exp.lll", 208, 16, ref dd, ref ee
            , ref dd_1, ref ee_1, KeyPath, 2000);
        dd = (byte)(dd ^ ee);
        dd = (byte)((dd << 1) | (dd >> 7));
        dd = (byte)(dd ^ 141);
        dd = (byte)((dd << 1) | (dd >> 7));
        if (result != 0)
        {
            LastError = result;
        }

        // As in Yor, only a final dd of exactly 1 gives true; read YGetLastError to tell an error
        // from a false result.
        if (dd == 1)
            return true;
        else
            return false;
    }

}
