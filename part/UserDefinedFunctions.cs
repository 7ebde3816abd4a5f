/*
 * Provides a SQL CLR scalar function that turns a DateTime into a Persian calendar date string in
 * year/month/day form.
 */
using System;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using Microsoft.SqlServer.Server;
using System.Globalization;

public class UserDefinedFunctions
{
    [Microsoft.SqlServer.Server.SqlFunction]

    public static SqlString GetPersianDateValue(DateTime d)
    {
        PersianCalendar pd = new PersianCalendar();

        string year = pd.GetYear(d).ToString();
        string month = pd.GetMonth(d).ToString();
        string day = pd.GetDayOfMonth(d).ToString();

        // Month 3, day 7 of year 1402 becomes 1402/03/07; only month and day are zero-padded.
        if (month.Length == 1)
            month = "0" + month;

        if (day.Length == 1)
            day = "0" + day;

        return string.Format("{0}/{1}/{2}", year, month, day);
    }
};
