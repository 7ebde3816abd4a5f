/*
 * Checks the parts that have no forms: the PrineLio lock, the Persian date helpers of clsConfig,
 * the SQL CLR function GetPersianDateValue, and the size limit of the error log.
 */
using System;
using System.Globalization;
using TransferDataBase;
using Xunit;

public class PartTests
{
    [Fact]
    public void LockIsSixteenDigitsForTheSampleHandleOnly()
    {
        PrineLio.PrineLio prineLio = new PrineLio.PrineLio();
        // The same serial and handle give the same key, another serial gives a different key, and
        // a handle other than the sample one gives sixteen zeros.
        string key = prineLio.Lock("1234567812345678", "SampleHandle00000000000");
        Assert.Matches("^[0-9]{16}$", key);
        Assert.Equal(key, prineLio.Lock("1234567812345678", "SampleHandle00000000000"));
        Assert.NotEqual(key, prineLio.Lock("8765432187654321", "SampleHandle00000000000"));
        Assert.Equal("0000000000000000", prineLio.Lock("1234567812345678", "AnotherHandle"));
    }

    [Fact]
    public void PersianDateHelpersOfClsConfig()
    {
        PersianCalendar pc = new PersianCalendar();
        DateTime now = DateTime.Now;
        // The helpers give unpadded numbers. On 1403/8/5 the date reads 1403/8/5, Rooz_Tafkik_Date
        // reads 1403.8.5, and yearShamsiCurrent gives "03".
        string y = pc.GetYear(now).ToString(), m = pc.GetMonth(now).ToString(), d = pc.GetDayOfMonth(now).ToString();
        Assert.Equal(y + "/" + m + "/" + d, clsConfig.rooz_date());
        Assert.Equal(y + "." + m + "." + d, clsConfig.Rooz_Tafkik_Date());
        Assert.Equal(y.Substring(2, 2), clsConfig.yearShamsiCurrent());
        // The array is indexed by DayOfWeek, which counts from Sunday as 0, so Saturday (6) takes
        // the last entry.
        string[] days = { "يکشنبه", "دوشنبه", "سه شنبه", "چهارشنبه", "پنجشنبه", "جمعه", "شنبه" };
        Assert.Equal(days[(int)now.DayOfWeek], clsConfig.rooz_haft());
    }

    [Fact]
    public void GetPersianDateValuePadsMonthAndDay()
    {
        // Unlike the clsConfig helpers, the month and day are zero-padded: 21 December 2024 gives
        // 1403/10/01.
        Assert.Equal("1405/01/01", UserDefinedFunctions.GetPersianDateValue(new DateTime(2026, 3, 21)).Value);
        Assert.Equal("1403/10/01", UserDefinedFunctions.GetPersianDateValue(new DateTime(2024, 12, 21)).Value);
        Assert.Equal("1403/08/30", UserDefinedFunctions.GetPersianDateValue(new DateTime(2024, 11, 20)).Value);
    }

    [Fact]
    public void ErrorLogStartsAgainPastTwoHundredKilobytes()
    {
        string log = System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, "error.log");
        // 204800 bytes is exactly 200 KB. The expected text at the start of the file shows the log
        // was started again rather than appended to.
        System.IO.File.WriteAllText(log, new string('x', 204800));
        try
        {
            throw new InvalidOperationException("lock failed");
        }
        catch (Exception ex)
        {
            new PrineLio.clsErrorLog().ErrorLog(ex, "Prinelio Lock");
        }
        string text = System.IO.File.ReadAllText(log);
        System.IO.File.Delete(log);
        // Error Source is the exception's Source, which here is the test assembly, named tests,
        // because the throw happens in test code.
        Assert.StartsWith("Error Source: tests\r\nSender Name: Prinelio Lock\r\nError Message: lock failed", text);
    }
}
