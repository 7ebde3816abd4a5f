/*
 * Turns a numeric string into a 16-character digit code, but only when the handle matches one
 * fixed literal; any other handle gets sixteen zeros. The number is mixed with constants into a
 * string, hashed, squared, printed twice, cut and parsed again. Along the way the characters of
 * double formatting ('.', 'E', '+') are swapped for digits so that only digits remain. Any
 * exception is written through clsErrorLog, shown in a message box and turned into an empty
 * string. Callers therefore see three outcomes: a code, zeros, or empty.
 */
using System;
using System.Windows.Forms;

namespace PrineLio
{
    public class PrineLio
    {
        public string Lock(string ccvbnkk, string handle)
        {
            string asama;
            double asama16666;
            string Lock16666;
            try
            {
                if (handle == "SampleHandle00000000000")
                {
                    // Joins x*12, the handle literal and (x+12) times the constant into one
                    // string, so the hash below depends on both the number and the handle text;
                    // for x = 1 the left part is 12.
                    ccvbnkk = Convert.ToString(
                        (Convert.ToDouble(ccvbnkk) * 12)
                        + "SampleHandle00000000000" +
                        ((Convert.ToDouble(ccvbnkk) + 12) * 09131041838));
                    ccvbnkk = ccvbnkk.GetHashCode().ToString();
                    asama16666 = Math.Abs(Convert.ToDouble(ccvbnkk));
                    // Takes the absolute hash squared plus 12; a hash of 1000 gives 1000012, while
                    // large hashes print in exponent form such as d.dddE+18.
                    asama16666 = asama16666 * asama16666 + 12;
                    ccvbnkk = asama16666.ToString() + asama16666.ToString();
                    // Printing the value twice lengthens the text so that characters 1 to 16
                    // exist; if the doubled text is under 17 characters, as with 1000012 giving
                    // 14, Substring throws and the catch returns an empty string.
                    ccvbnkk = ccvbnkk.Substring(1, 16);
                    // Turns exponent notation into digits so the 16 characters parse as a number:
                    // '.52E+16' becomes '5523816'.
                    ccvbnkk = ccvbnkk.Replace(".", "5");
                    ccvbnkk = ccvbnkk.Replace("E", "3");
                    ccvbnkk = ccvbnkk.Replace("+", "8");

                    // Reads the 16 digits again as a double; at that size ToString prints in
                    // exponent form again, and the dot is dropped on the next line.
                    asama16666 = Math.Abs(Convert.ToDouble(ccvbnkk));
                    asama = asama16666.ToString().Replace(".", "");


                    // Turns the exponent's 'E' and '+' into 3 and 8, leaving only digits.
                    asama = asama.Replace(".", "5");
                    asama = asama.Replace("E", "3");
                    asama = asama.Replace("+", "8");

                    asama = asama.Replace(".", "5");
                    asama = asama.Replace("E", "3");
                    asama = asama.Replace("+", "8");

                    asama = asama.Replace(".", "5");
                    asama = asama.Replace("E", "3");
                    asama = asama.Replace("+", "8");

                    asama = asama.Replace(".", "5");
                    asama = asama.Replace("E", "3");
                    asama = asama.Replace("+", "8");

                    asama = asama.Replace(".", "5");
                    asama = asama.Replace("E", "3");
                    asama = asama.Replace("+", "8");

                    asama = asama.Replace(".", "5");
                    asama = asama.Replace("E", "3");
                    asama = asama.Replace("+", "8");

                    asama = asama.Replace(".", "5");
                    asama = asama.Replace("E", "3");
                    asama = asama.Replace("+", "8");

                    asama = asama.Replace(".", "5");
                    asama = asama.Replace("E", "3");
                    asama = asama.Replace("+", "8");

                    asama = asama.Replace(".", "5");
                    asama = asama.Replace("E", "3");
                    asama = asama.Replace("+", "8");

                    asama = asama.Replace(".", "5");
                    asama = asama.Replace("E", "3");
                    asama = asama.Replace("+", "8");

                    asama = asama.Replace(".", "5");
                    asama = asama.Replace("E", "3");
                    asama = asama.Replace("+", "8");

                    asama = asama.Replace(".", "5");
                    asama = asama.Replace("E", "3");
                    asama = asama.Replace("+", "8");

                    asama = asama.Replace(".", "5");
                    asama = asama.Replace("E", "3");
                    asama = asama.Replace("+", "8");

                    asama = asama.Replace(".", "5");
                    asama = asama.Replace("E", "3");
                    asama = asama.Replace("+", "8");

                    asama = asama.Replace(".", "5");
                    asama = asama.Replace("E", "3");
                    asama = asama.Replace("+", "8");

                    asama = asama.Replace(".", "5");
                    asama = asama.Replace("E", "3");
                    asama = asama.Replace("+", "8");

                    asama = asama.Replace(".", "5");
                    asama = asama.Replace("E", "3");
                    asama = asama.Replace("+", "8");

                    asama = asama.Replace(".", "5");
                    asama = asama.Replace("E", "3");
                    asama = asama.Replace("+", "8");

                    asama = asama.Replace(".", "5");
                    asama = asama.Replace("E", "3");
                    asama = asama.Replace("+", "8");

                    asama = asama.Replace(".", "5");
                    asama = asama.Replace("E", "3");
                    asama = asama.Replace("+", "8");
                    // Keeps the first 16 digits as the code; fewer digits, possible when the
                    // 16-digit string began with zeros, make Substring throw into the catch.
                    Lock16666 = asama.Substring(0, 16);
                    return Lock16666;
                }
                else
                {

                    // Any handle other than the literal above yields this fixed code instead of an
                    // error.
                    return "0000000000000000";
                }
            }
            catch (Exception ex)
            {
                // Writes the failure to error.log, then shows its message; the caller waits until
                // the modal box closes.
                clsErrorLog Logger = new clsErrorLog();
                Logger.ErrorLog(ex, "Prinelio Lock");
                MessageBox.Show(ex.Message);
                // An empty string marks failure to callers, distinct from the zero code.
                return "";
            }

        }
    }
}
