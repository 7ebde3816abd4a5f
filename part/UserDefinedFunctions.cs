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

        string scProsY = pd.GetYear(d).ToString();
        string scProsM = pd.GetMonth(d).ToString();
        string scProsD = pd.GetDayOfMonth(d).ToString();

        string PersianDate;

        if (scProsM.Length == 1)
            scProsM = "0" + scProsM;

        if (scProsD.Length == 1)
            scProsD = "0" + scProsD;

        PersianDate = string.Format("{0}/{1}/{2}", scProsY, scProsM, scProsD);

        return PersianDate;
    }
};
