/*
 * Provides text helpers and a simple key scheme: sentence casing, digit extraction, spelling a
 * decimal amount in Shillings and Cents, and turning a lock string into a short code from a
 * 34-character alphabet. Amount_in_Words cuts the integer part into three-digit groups from the
 * right and passes each group through GetHundreds, which calls GetTens and GetDigit; a scale word
 * is then picked by group index. Encrypt and Encryptor run the same per-position XOR mixing loop,
 * one keyed by the current year and one by a fixed string, and CountAmpersands sets the output
 * length. System_Activated rebuilds the code from the lock, through MultiPartKey when asked, and
 * compares it with the supplied key.
 */
using System;
using System.Text.RegularExpressions;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace myfunctions {
  /// <summary>
  /// Holds only constants, so every method depends on nothing but its arguments and, for Encrypt,
  /// the current year.
  /// </summary>
  public class methods {

    private const string VALID_CHARACTERS      = "0123456789ABCDEFGHJKLMNPQRSTUVWXYZ",
                         DEFAULT_FORMAT        = "&&&&-&&&&-&&&&-&&&&";
    
    /// <summary>
    /// Uppercases the first character and lowercases the rest, e.g. "hELLO wORLD" becomes "Hello
    /// world".
    /// </summary>
    public string Sentencecase(string txt) {
      try {
        // Null and empty input is returned unchanged, which keeps Substring from running on
        // nothing.
        if (!string.IsNullOrEmpty(txt))
          txt = txt.Substring(0, 1).ToUpper() + txt.Substring(1).ToLower();
        return txt;
      } catch {
        // Any failure returns the input as given.
        return txt;
      }
    }

    /// <summary>
    /// Splits on every non-digit character and joins the pieces with no separator, e.g. "A1-2b3"
    /// becomes "123"; input with no digits gives "".
    /// </summary>
    public string ExtractNumbers(string expr) {
      return string.Join(null, Regex.Split(expr, "[^\\d]"));
    }

    public object Amount_in_Words(string amount) {
      try {
        // Only indices 2 to 5 hold scale words; index 1 stays null, so the lowest group gets no
        // suffix. A tenth group would index past the array and land in the catch.
        string[] x = new string[10] ;
        object res = "",                                          
               f = "";                                            
        x[2] = " Thousand ";                                        
        x[3] = " Million ";                                         
        x[4] = " Billion ";                                         
        x[5] = " Trillion ";                                        
        // InStr is 1-based, so for "1234.5" Pos is 5.
        int Pos = Strings.InStr(amount, ".", CompareMethod.Binary);
        if (Pos > 0)                                              
        {
            // Pads the decimal part and keeps two characters, so ".5" reads as 50 cents and ".456"
            // as 45.
            f = GetTens((Strings.Mid(amount, Pos + 1) + "00").Substring(0, 2)); 
            // Pos - 1 characters are exactly the text before the dot, e.g. "1234".
            amount = Strings.Trim(amount.Substring(0, checked(Pos - 1))); 
        }
        // Counts three-digit groups from the right and selects the scale word for each.
        int i = 1;                                                
        while (!(Operators.CompareString(amount, "", false) == 0))                   
        {
            object m;                                             
            // Takes the last three characters, or the whole remainder when three or fewer are
            // left.
            if (Strings.Len(amount) > 3)                          
                                                                  
                m = GetHundreds(amount.Substring(Strings.Len(amount) - 3, 3)); 
            else
                m = GetHundreds(amount);                          
            // An all-zero group yields "" and is skipped, so "1000" gets no empty hundreds group
            // between "One Thousand" and Shillings.
            if (Conversions.ToBoolean(Operators.ConditionalCompareObjectNotEqual(m, "", false)))            
                res = m + x[i] + res;
            // Removes the group just handled; the loop stops once nothing is left.
            if (Strings.Len(amount) > 3)                          
                                                                  
                amount = amount.Substring(0, checked(Strings.Len(amount) - 3));
            else
                amount = "";                                      
            i++;
        }
        // An empty result means no nonzero group, so "", "0" and ".50" all give "zero Shillings".
        if (Conversions.ToBoolean(Operators.ConditionalCompareObjectEqual(res, "", false)))                  
            res = "zero Shillings" ;                              
        else
        {
            // Only the exact text "One" becomes singular; "One Thousand " still gets " Shillings".
            if (Conversions.ToBoolean(Operators.ConditionalCompareObjectEqual(res, "One", false)))              
                res = "One Shilling";                            
            else
                res = res + " Shillings";                         
        }
        // f stays empty when there is no dot or the cents are "00", so no cents phrase is added.
        if (Conversions.ToBoolean(Operators.ConditionalCompareObjectEqual(f, "", false))) { }                   
        else
        {
            if (Conversions.ToBoolean(Operators.ConditionalCompareObjectEqual(f, "One", false)))             
                f = " and One Cent";                              
            else
                f = " and " + f + " Cents";                       
        }
        // Trace for "1234.5": groups "234" and "1" give "One Thousand Two Hundred and Thirty
        // Four", cents "50" give "Fifty ", and the result is that text plus " Shillings and ", the
        // cents words, " Cents Only".
        return Conversions.ToString(res) + f + " Only";                  
      } catch (Exception ex) {
        // Returns the amount string as it stood when the error occurred, which may already have
        // lost trailing groups.
        return amount;
      }
    } 
    
    // Retrieves the hundreds portion of the number.
    private object GetHundreds(string MyNumber) {
      string x;
      // Val reads the leading numeric text, so "000" or a non-numeric group returns "" and gets no
      // scale word.
      if (Conversion.Val(MyNumber) == 0)        
        return "";

      // Left-pads to exactly three digits, e.g. "7" becomes "007".
      MyNumber = "000" + MyNumber;                 
      MyNumber = MyNumber.Substring(MyNumber.Length - 3, 3);  
      // A nonzero hundreds digit gives "N Hundred " when the last two digits are "00" and "N
      // Hundred and " otherwise; a zero digit adds nothing.
      if (Operators.CompareString(Strings.Mid(MyNumber, 1, 1), "0", false) != 0  
            & Operators.CompareString(Strings.Mid(MyNumber, 2), "00", false) == 0) 
          x = GetDigit(Strings.Mid(MyNumber, 1, 1)) + " Hundred ";      
      else if (Operators.CompareString(Strings.Mid(MyNumber, 1, 1), "0", false) != 0        
            & Operators.CompareString(Strings.Mid(MyNumber, 2), "00", false) != 0)   
          x = GetDigit(Strings.Mid(MyNumber, 1, 1)) + " Hundred and ";  
      else
          x = ""; 

      // A nonzero tens digit passes both last digits to GetTens; otherwise only the units digit is
      // spelled, e.g. "105" gives "One Hundred and Five".
      if (Operators.CompareString(Strings.Mid(MyNumber, 2, 1), "0", false) != 0)
          x = x + GetTens(Strings.Mid(MyNumber, 2));                
      else
          x = x + GetDigit(Strings.Mid(MyNumber, 3));               
      return x;
    }

    // Retrieves the tens portion of the number.
    private object GetTens(string TensText) {
      string result = "";                                    
      // A leading 1 means a teen, resolved from the full two-digit value.
      if (Conversion.Val(TensText.Substring(0, 1)) == 1)                 
      {
        switch (Conversion.Val(TensText))                 
        {
            case 10: result = "Ten"; break;
            case 11: result = "Eleven"; break;
            case 12: result = "Twelve"; break;
            case 13: result = "Thirteen"; break;
            case 14: result = "Fourteen"; break;
            case 15: result = "Fifteen"; break;
            case 16: result = "Sixteen"; break;
            case 17: result = "Seventeen"; break;
            case 18: result = "Eighteen"; break;
            case 19: result = "Nineteen"; break;
            default: { } break;
        }
      }
      else                                             
      {
        // Tens words carry a trailing space before the unit word, so "34" gives "Thirty Four",
        // "40" gives "Forty " and "05" gives "Five".
        switch (Conversion.Val(TensText.Substring(0, 1)))                       
        {
            case 2: result = "Twenty "; break;
            case 3: result = "Thirty "; break;
            case 4: result = "Forty "; break;
            case 5: result = "Fifty "; break;
            case 6: result = "Sixty "; break;
            case 7: result = "Seventy "; break;
            case 8: result = "Eighty "; break;
            case 9: result = "Ninety "; break;
            default: { } break;
        }
        result = result + GetDigit(TensText.Substring(1, 1));       
      }
      return result;
    }
    // Retrieves the digit formatted for the correct place in the string.
    private object GetDigit(string Digit) {
            // Maps 1 to 9 to words; zero or any non-digit returns "".
            switch (Conversion.Val(Digit)) 
            {
                case 1: return "One";
                case 2: return "Two";
                case 3: return "Three";
                case 4: return "Four";
                case 5: return "Five";
                case 6: return "Six";
                case 7: return "Seven";
                case 8: return "Eight";
                case 9: return "Nine";
                default: return "";
            }  
    }

    /// <summary>
    /// Generates aggregate key for Application key. 
    /// Applies to key systems that require 
    /// additional specifications.
    /// </summary>
    /// <param name="ApplicationKey">
    /// Eg In Windows this can be the result of 
    /// ComputerName + User + WindowsRegisteredOwner
    /// </param>
    private string MultiPartKey
    (
        string ApplicationKey, string sFormat = DEFAULT_FORMAT, string ValidCharacters = VALID_CHARACTERS
    ) {
        // Passes only the key, so Encrypt uses its default format and alphabet.
        string key = Encrypt(ApplicationKey);
            try
            {
                // Overwrites (does not insert) the characters at indices 4, 8 and 12, e.g.
                // "ABCDEFGHJKLMNPQR" becomes "ABCD-FGH-KLM-PQR", keeping 16 characters.
                for (var i = 1; i <= key.Length - 3; i++)
                {
                    try
                    {
                        if (((i % 4) == 0))
                            key = key.Substring(0, i) + "-" + key.Substring(i + 1);
                    }
                    catch { }
                }
            }
            catch
            {
                
            }
            return key;
        }


        private string Encrypt
        (
            string ApplicationKey, string sFormat = DEFAULT_FORMAT, 
            string ValidCharacters = VALID_CHARACTERS
        )
        {
            // The mixing password is the current year as text, so a lock gives a different key
            // once the year changes and System_Activated then rejects keys made in an earlier
            // year.
            string tempDigit, 
                   encChar1, 
                   encChar2 = "", 
                   encChar3, 
                   key = "", 
                   passWord = DateTime.Today.Year.ToString(); 
                // Generate the initial mask
                for (int cnt3 = 1; cnt3 <= CountAmpersands(sFormat); cnt3++)
                {
                    // A failing position is silently skipped, so the key comes out shorter.
                    try
                    {
                        // Both picks are 1-based and wrap by length; an empty or null key makes
                        // Len zero, the modulo throws, and every position is skipped, giving "".
                        encChar2 = Microsoft.VisualBasic.Strings.Mid(passWord, (cnt3 %
                                    Microsoft.VisualBasic.Strings.Len(passWord)) + 1, 1);
                        encChar1 = Microsoft.VisualBasic.Strings.Mid(ApplicationKey,
                            (cnt3 % Microsoft.VisualBasic.Strings.Len(ApplicationKey)) + 1, 1);
                        // The value is always 1 to 34; for key "AB" at position 1 the pick is 'B'
                        // (66), so (66*1*2+1) % 34 + 1 = 32.
                        tempDigit = Conversions.ToString((Microsoft.VisualBasic.Strings.Asc(encChar1) * cnt3 *
                                     Microsoft.VisualBasic.Strings.Len(ApplicationKey) + 1) %
                                     Microsoft.VisualBasic.Strings.Len(ValidCharacters) + 1);
                        encChar2 = Conversions.ToString(Microsoft.VisualBasic.Strings.Chr(Microsoft.VisualBasic.Strings.Asc(encChar2) ^ Conversions.ToInteger(tempDigit)));
                        tempDigit = Conversions.ToString((Microsoft.VisualBasic.Strings.Asc((encChar1)) * cnt3 *
                                        Microsoft.VisualBasic.Strings.Len(passWord) + 1) %
                                        Microsoft.VisualBasic.Strings.Len(ValidCharacters) + 1);
                        encChar2 = Conversions.ToString(Microsoft.VisualBasic.Strings.Chr(Microsoft.VisualBasic.Strings.Asc(encChar2) ^ Conversions.ToInteger(tempDigit)));
                        tempDigit = Conversions.ToString((Microsoft.VisualBasic.Strings.Asc(encChar2) ^ Microsoft.VisualBasic.Strings.Asc(encChar1)) %
                                        Microsoft.VisualBasic.Strings.Len(ValidCharacters) + 1);
                        encChar3 = Microsoft.VisualBasic.Strings.Mid(ValidCharacters, Conversions.ToInteger(tempDigit), 1);
                        key = key + encChar3;
                    }
                    catch
                    {
                        
                    }
                }
            return key;
        }
                                                        

        // Count the number of ampersands
        // to use in the encryption code.
        private int CountAmpersands(string Format)
        {
            // Counts '&' characters one by one; the default format gives 16.
            int cnt1 = 0;                                           
            for (int cnt2 = 1; cnt2 <= Strings.Len(Format); cnt2++)             
                if (Operators.CompareString(Strings.Mid(Format, cnt2, 1), "&", false) == 0)  
                    cnt1 = cnt1 + 1;                                
            return cnt1;
        }

        /// <summary> 
        /// Generates a reproducible Key based on a unique 
        /// system id. 
        /// </summary>
        /// <param name="Lock">
        /// This is the unique string that will be
        /// locked by the Key.
        ///
        /// For a standalone PC, this can be the 
        /// Computer name + Current user + 
        /// Registered User as returned by the registry.
        ///
        /// In a server environment it can be the 
        /// Server name + port number + current user ...
        ///
        /// For a website, it can be the URL + 
        /// IP address + browser type
        /// </param>
        /// <param name="Key">
        /// Product Key or Application Key
        /// </param>
        /// <returns>
        /// True if the key matches the Lock and false 
        /// if they don't
        /// </returns>
        public bool System_Activated
        (
            string @lock, string key, bool multipart = false
        ) {
            // CompareString treats null as "", so both null and empty key or lock return false.
            if ((Operators.CompareString(key, null, false) == 0) | 
                Operators.CompareString(@lock, null, false) == 0)
                return false;
            else if (multipart)
            {
                // Multipart keys carry dashes at indices 4, 8 and 12, so a plain Encrypt result
                // never matches here and the reverse also holds.
                if (Operators.CompareString(MultiPartKey(@lock), 
                        key, false) != 0)
                    return false;
                else
                    return true;
            }
            else if (Operators.CompareString(Encrypt(@lock), key, false) != 0)
                return false;
            else
                return true;
        }

    /// <summary>
    /// This function Encrypts a string passed to it. 
    /// </summary>
    /// <param name="value">String to be encrypted</param>
    /// <returns> encrypted string</returns>
    public string Encryptor(string value)
    {
        // Runs the same mixing as Encrypt, but with a fixed password, the default 16-position
        // format and the default alphabet, so its output does not depend on the date.
        string key = "", l = "", tempDigit, encChar1, encChar2, encChar3,
               passWord = "ENCRYPTOR_SECRET";
        key = Conversions.ToString(value);
        // Generate the mask
        for (int cnt3 = 1; cnt3 <= CountAmpersands(DEFAULT_FORMAT); cnt3++)
        {
            try
            {
                encChar2 = Microsoft.VisualBasic.Strings.Mid(passWord, (cnt3 %
                                    Microsoft.VisualBasic.Strings.Len(passWord)) + 1, 1);
                // Positions wrap by the input length, so inputs longer than 17 characters only use
                // characters 2 to 17 and the length.
                encChar1 = Microsoft.VisualBasic.Strings.Mid(key, (cnt3 %
                    Microsoft.VisualBasic.Strings.Len(key)) + 1, 1);
                tempDigit = Conversions.ToString((Microsoft.VisualBasic.Strings.Asc(encChar1) * cnt3 *
                             Microsoft.VisualBasic.Strings.Len(key) + 1) % 
                            Microsoft.VisualBasic.Strings.Len(VALID_CHARACTERS) + 1);
                encChar2 = Conversions.ToString(Microsoft.VisualBasic.Strings.Chr(Microsoft.VisualBasic.Strings.Asc(encChar2) ^ Conversions.ToInteger(tempDigit)));
                tempDigit = Conversions.ToString((Microsoft.VisualBasic.Strings.Asc(encChar1) * cnt3 *
                                Microsoft.VisualBasic.Strings.Len(passWord) + 1) % 
                                Microsoft.VisualBasic.Strings.Len(VALID_CHARACTERS) + 1);
                                encChar2 = Conversions.ToString(Microsoft.VisualBasic.Strings.Chr(Microsoft.VisualBasic.Strings.Asc(encChar2) ^ Conversions.ToInteger(tempDigit)));
                tempDigit = Conversions.ToString((Microsoft.VisualBasic.Strings.Asc(encChar2) ^
                                Microsoft.VisualBasic.Strings.Asc(encChar1)) % Microsoft.VisualBasic.Strings.Len(VALID_CHARACTERS) + 1);
                encChar3 = Microsoft.VisualBasic.Strings.Mid(VALID_CHARACTERS, Conversions.ToInteger(tempDigit), 1);
                // Appends one alphabet character per position; failed positions add nothing.
                l = l + encChar3;
            }
            catch { }
        }
        // Returns 16 characters for any nonempty input and "" for empty input.
        return l;
    }
    }
}
