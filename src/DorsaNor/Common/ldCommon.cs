using System;
using System.IO;
using System.Diagnostics;
using System.Collections;
using System.Windows.Forms;
using System.Runtime.InteropServices;



namespace DorsaNor.Common {
   public class ldCommon {//Common functions for c# apps


      //
      // COMMON WINDOW FUNCTIONS
      //

     [DllImport("user32.dll")]
     public static extern Int32 FlashWindow(IntPtr hwnd, int state);


     [DllImport("user32.dll")]
     public static extern Int32 FindWindow(String strclassName, String strWindowName);
     

     [DllImport("user32.dll")]
     public static extern Int32 GetWindowRect(Int32 hwnd, ref RECT rc);

     public struct RECT {
       public Int32 left;
       public Int32 top;
       public Int32 right;
       public Int32 bottom;
     }



      //
      // FUNCTIONS
      //

     public static Boolean GetInstancesRunning(ref ArrayList Al) {
       Process P = Process.GetCurrentProcess();
       Process[] localByName = Process.GetProcessesByName(P.ProcessName);
       Boolean ret = false;
       RECT rc;
       int hwnd;
       
       for(int i=0; i<localByName.Length; i++) {
         // The result becomes true as soon as any process has this name. That includes the current
         // process, so the return value is normally true.
         if(ret == false) {
           ret = true;
         }//if(ret == false)
         // Processes with no main window give a zero handle and add nothing to the list. Each
         // window adds four values in the order top, left, right, bottom.
         hwnd = localByName[i].MainWindowHandle.ToInt32();
         
         if(hwnd != 0) {//If we've got a window
           rc = new RECT();
           GetWindowRect(hwnd, ref rc);
           
           Al.Add(rc.top);
           Al.Add(rc.left);
           Al.Add(rc.right);
           Al.Add(rc.bottom);
         }//if(hwnd != 0)
       }//for(int i=0; i<localByName.Length; i++)
       
       return ret;
     }//public static Boolean GetInstancesRunning(ref ArrayList Al)


     public static Boolean IsInstanceRunning() {
       Process P = Process.GetCurrentProcess();
       Process[] localByName = Process.GetProcessesByName(P.ProcessName);
       Boolean ret = false;

       // The count includes this process, so more than one means another copy is running.
       if(localByName.Length > 1) {
         if(ret == false) {
           ret = true;
         }//if(ret == false)
       }//if(localByName.Length > 1)
       return ret;
     }//public static Boolean IsInstanceRunning()


     /// <summary>
     /// A null class name matches windows by title only. The result is zero when no window has that
     /// exact title.
     /// </summary>
     public static int GetHandleToWindow(String WindowTitle) {
       return(FindWindow(null, WindowTitle));
     }//public static int GetHandleToWindow(String WindowTitle)


     public static void FlashThisWindow(IntPtr hWnd) {
       // The window flashes once, stays that way for half a second, and then goes back to normal.
       FlashWindow(hWnd, 1);
       Wait(500);
       FlashWindow(hWnd, 0);
     }//public static void FlashThisWindow(IntPtr hWnd)


     //read text from a file
     public static bool ReadFromFile(String FileName, out String TextStr, Boolean DisplayErr) {
      // Only the first line of the file is returned. TextStr is null when the file is empty or
      // could not be read.
      ArrayList AL = new ArrayList();
      Boolean ret = ReadFromFile(FileName, ref AL, DisplayErr);
      if(AL.Count > 0) {
        TextStr = AL[0].ToString();
        }//if(AL.Count > 0)
      else {
        TextStr = null;
        }//else {
      return ret;
      }//public static bool ReadFromFile(String FileName, out String TextStr, Boolean DisplayErr)


    //read text from a file
     public static bool ReadFromFile(String FileName, ref ArrayList AList, Boolean DisplayErr) {
       Boolean ret = false;
       String tmpStr = null;
       try{
         StreamReader sr = File.OpenText(FileName);
         do { 
           // ReadLine returns null at end of file. The do/while stops there without adding that
           // null.
           if((tmpStr = sr.ReadLine()) != null) {//Don't add nulls
             AList.Add(tmpStr);
           }//if((tmpStr = sr.ReadLine()) != null)
           }while(tmpStr != null);
         sr.Close();
         ret = true;
         }//try
       catch (FileNotFoundException){
         // With DisplayErr false, a missing file or a bad name still returns true. Callers then
         // can't tell this case apart from a successful read of an empty file.
         if(DisplayErr) {
           MessageBox.Show("Error: Could not find the file: " + FileName);
           }//if(DisplayErr)
         else {
           ret = true;
           }//else {
         }//catch (FileNotFoundException){
       catch(ArgumentException) {
         if(DisplayErr) {
           MessageBox.Show("Error: No filename or incorrect filename.");
         }//if(DisplayErr) {
         else {
           ret = true;
         }//else {
       }//catch(ArgumentException) {
       catch(Exception ex) {
         if(DisplayErr) {
           MessageBox.Show(ex.ToString());
         }//if(DisplayErr) {
       }//catch(Exception ex) {
       return ret;
       }//public static bool ReadFromFile(String FileName, ref ArrayList AList, Boolean DisplayErr)




       //read bytes from a file
       public static bool ReadBytesFromFile(String FileName, ref ArrayList AList, Boolean DisplayErr) {
       Boolean ret = false;
       try{

         FileStream fs = new FileStream(FileName, FileMode.Open, FileAccess.Read);
         BinaryReader r = new BinaryReader(fs);

         byte B = 0;
         // ReadByte throws at end of stream. Catching that here is what ends the loop, so any
         // other read error also ends it quietly.
         try {
         while(true) {
           B = r.ReadByte();
           // Each byte is stored as a char, not a byte.
           AList.Add((char)B);
           }//while(true) {
           }//try
         catch(Exception) {
         }//catch(Exception)

         r.Close();
         ret = true;
         }//try
       catch (FileNotFoundException){
         if(DisplayErr) {
           MessageBox.Show("Error: Could not find the file: " + FileName);
         }//if(DisplayErr)
         else {
           ret = true;
         }//else {
         }//catch (FileNotFoundException){
       catch(ArgumentException) {
         if(DisplayErr) {
           MessageBox.Show("Error: No filename or incorrect filename.");
         }//if(DisplayErr) {
         else {
           ret = true;
         }//else {
       }//catch(ArgumentException) {
       catch(Exception ex) {
         if(DisplayErr) {
           MessageBox.Show(ex.ToString());
         }//if(DisplayErr) {
       }//catch(Exception ex) {
       return ret;
     }//public static bool ReadBytesFromFile(String FileName, ref ArrayList AList, Boolean DisplayErr)




     //write text to a file
     public static bool WriteToFile(String FileName, String TextStr, Boolean Append,
	 Boolean DisplayErr) {
       ArrayList AL = new ArrayList();
       AL.Add(TextStr);
       return(WriteToFile(FileName, AL, Append, DisplayErr));
       }//public static bool WriteToFile(String FileName, String TextStr, Boolean Append, Boolean DisplayErr)



    //write array list of text to a file
     public static bool WriteToFile(String FileName, ArrayList AList, Boolean Append,
	 Boolean DisplayErr) {
       Boolean ret = false;
       try {
         StreamWriter sw;
         if(Append) {
           sw = File.AppendText(FileName);
           }//if(Append)
         else {
           // This constructor creates or overwrites the file. AppendText above creates the file or
           // adds to its end.
           sw = new StreamWriter(FileName);
           }//else {
         // Every item must be a string, or the cast throws and the error path below is taken.
         foreach(String B in AList) {
           sw.WriteLine(B);
           }//foreach(String B in AList)
         sw.Close();
         ret = true;

         }//try {
       catch(DirectoryNotFoundException) {
       if(DisplayErr) {
           MessageBox.Show("Error: Could not find the directory: " + FileName);
           }//if(DisplayErr)
         else {
           ret = false;
           }//else {
         }//catch(DirectoryNotFoundException) {
       catch(Exception ex) {
       if(DisplayErr) {
           MessageBox.Show(ex.ToString());
           }//if(DisplayErr)
         }//catch(Exception ex) {
       return ret;
       }//public static bool WriteToFile(String FileName, ArrayList AList, Boolean Append, Boolean DisplayErr)






     //chuck an ArrayList into a string array
     public static String[] ArrayListToStringArray(ArrayList pAL) {
        
       String[] tmpStrArray = new String[pAL.Count];

       for(int i=0; i<pAL.Count; i++) {
          // Items that are not strings become null rather than throwing.
          tmpStrArray[i] = pAL[i] as string;
       }//for(int i=0; i<pAL.Count; i++) {
     return tmpStrArray;
     }//public static String[] ArrayListToStringArray(ArrayList pAL) {




    //write two lines of text to the report file
     public static void RptWrite(TextWriter Tw, String Txt1, String Txt2) {
       Tw.WriteLine(Txt1);
       Tw.WriteLine(Txt2);
       }//public static void RptWrite(TextWriter Tw, String Txt1, String Txt2)



    //write four lines of text to the report file
     public static void RptWrite(TextWriter Tw, 
				 String Txt1, 
				 String Txt2,
				 String Txt3,
			 String Txt4) {
       Tw.WriteLine(Txt1);
       Tw.WriteLine(Txt2);
       Tw.WriteLine(Txt3);
       Tw.WriteLine(Txt4);
       }//public static void RptWrite(TextWriter Tw, String Txt1, String Txt2, String Txt3, String Txt4)



    //check to see if a string is neither blank nor null
     public static Boolean NotBlankNotNull(String Str) {
       if(Str == null) {
         return false;
         }//if(Str == null)
       if(Str == "") {

         return false;
         }//if(Str == "")
       return true;
       }//NotBlankNotNull(String Str)



    //check to see if a string is blank or null
     public static Boolean IsBlankOrNull(String Str) {
       if(Str == null) {
         return true;
         }//if(Str == null)
       if(Str == "") {
         return true;
         }//if(Str == "")
       return false;
       }//IsBlankOrNull(String Str)




    //add commas to a number
     public static String AddCommasToStrNumber(String Num) {
       String tmpStr = null;
       String tmpStr2 = null;

       Int32 c = Num.Length-1;
       Int32 poscount = 1;
       while(c >= 0) {
         // Digits are taken right to left and a comma goes in front of every third one. Example:
         // "1234567" builds "1,234,567"; for "123456" the comma lands at the very front and is
         // removed below.
         tmpStr = Num[c] + tmpStr;
         if(poscount == 3) {
           tmpStr = "," + tmpStr;
           poscount = 0;
           }//if(poscount == 3) {
         c--;
         poscount++;
         }//while(c >= 0)

       // Num must be at least one character long. An empty string leaves tmpStr null, so using
       // it throws.
       tmpStr = tmpStr.Replace("-,", "-");// A minus sign takes no comma after it: "-123456" gives "-123,456"
       if(tmpStr[0] == ',') {
         tmpStr2 = tmpStr.Remove(0,1);
         }//if(tmpStr[0] == ',')
       else {
         tmpStr2 = tmpStr;
         }//else {

       return tmpStr2;
       }//public static String AddCommasToStrNumber(String Num)




    //add commas to a number
     public static String AddCommasToStrDecimal(String Num) {
       String tmpStr = null;
       String tmpStr2 = null;
       String tmpStr3 = null;

       Int32 d = Num.IndexOf(".");
       if(d == -1) {
         // With no point in the input, ".00" is added so the result always ends in a fraction.
         // Example: "1000" gives "1,000.00".
         Num += ".00";
         d = Num.IndexOf(".");
         }//if(d == -1)

       // tmpStr2 holds the '.' and everything after it, so only the digits before the point get
       // commas. Example: "1234.5" gives "1,234" + ".5".
       tmpStr2 = Num.Substring(d, (Num.Length - d));

       Int32 c = d-1;
       Int32 poscount = 1;
       while(c >= 0) {
         tmpStr = Num[c] + tmpStr;
         if(poscount == 3) {
           tmpStr = "," + tmpStr;
           poscount = 0;
           }//if(poscount == 3) {
         c--;
         poscount++;
         }//while(c >= 0)

       // A leading '.' such as ".5" leaves tmpStr null here, so using it throws.
       tmpStr = tmpStr.Replace("-,", "-");// A minus sign takes no comma after it
       if(tmpStr[0] == ',') {
         tmpStr3 = tmpStr.Remove(0,1);
         }//if(tmpStr[0] == ',')
       else {
         tmpStr3 = tmpStr;
         }//else {

       return tmpStr3 + tmpStr2;
       }//public static String AddCommasToStrDecimal(String Num)




     //convert a decimal to a currency string
     public static String DecimalToCurrencyStr(decimal num) {
       string tmpStr = num.ToString(System.Globalization.CultureInfo.InvariantCulture);// Always a '.' before the fraction
       // Trim returns a new string, so tmpStr itself is unchanged by this line.
       tmpStr.Trim();
       // When tmpStr has no '.', pos is -1 and locphase is Length+1; the pos == -1 test below
       // catches that case before the switch. Example: "12.5" gives pos 2, locphase 2, so one "0"
       // is added and the result is "$12.50".
       int pos = tmpStr.IndexOf(".", 0, tmpStr.Length);
       int locphase = (tmpStr.Length-pos);

       //If there is no decimal
       if(pos == -1) {
         tmpStr += ".00";
         }//if(pos == -1) {
       else {
         switch(locphase) {
           case 1:
             tmpStr += "00";
             break;

           case 2:
             tmpStr += "0";
             break;
           }//switch
         }//else

       return("$" + tmpStr);
       }//public static String DecimalToCurrencyStr(decimal num)




     //convert a currency string to a decimal
     public static decimal CurrencyStrToDecimal(string num) {
       decimal ret = decimal.Zero;
       // Only text holding a '$' is converted, and the first character is dropped whether or not
       // it is the '$'. Text with no '$' returns zero. Convert.ToDecimal reads a '.' before the
       // fraction, as DecimalToCurrencyStr writes it, and throws on text it can't parse.
       int pos = num.IndexOf("$", 0, num.Length);
       if(pos != -1) {
         string tmpstr = num.Remove(0,1);
         ret = Convert.ToDecimal(tmpstr, System.Globalization.CultureInfo.InvariantCulture);
         }//if(pos != -1) {

       return ret;
       }//public static decimal CurrencyStrToDecimal(string num)



     //Wait for the passed in milliseconds
     public static void Wait(Int32 milliSeconds) {
       // This loop keeps the thread busy until the time has passed. On the UI thread, no messages
       // are handled while it runs.
       Int32 timeNow = Environment.TickCount;
       do {
       }//do {
       while(Environment.TickCount - timeNow < milliSeconds);
       }//public static void Wait(Int32 milliSeconds)





     //This function will display an open file dialog box for
     //the user and return the file name they select
     public static String BrowseForTextFile() {
       OpenFileDialog OD = new OpenFileDialog();
       // This filter string has a single pipe separating its label from the *.txt pattern.
       OD.Filter = "(*.txt|*.txt";
       OD.ShowDialog();
       
       // FileName is empty if the dialog is cancelled.
       return(OD.FileName);
       }//public static String BrowseForTextFile()






     public static String BrowseForFile() {
       OpenFileDialog OD = new OpenFileDialog();
       OD.ShowDialog();
       
       return(OD.FileName);
       }//public static String BrowseForFile()




     public static void GetFileNameDir(String pPath
				       , ref String pFileName
				       , ref String pDir) {
       // With no backslash, pos is -1, so the file name is the whole path and the directory is
       // empty. When there is a directory, it keeps its trailing backslash.
       int pos = pPath.LastIndexOf("\\");
       pFileName = pPath.Substring(pos + 1, (pPath.Length-(pos+1)));
       pDir = pPath.Substring(0, pos+1);
       }//public static void GetFileNameDir(String pPath, ref String pFileName, ref String pDir)



       
     } //public class ldCommon {
   } //namespace DorsaNor.Common {
