/*
 * Runs stored procedures and functions of the Mata1 database through Db.Query and checks the
 * returned rows against fixed expected values, plus a clsConfig backup and restore round trip on
 * the Mata database. Three tests call Db.School() and open forms before querying. Bands builds the
 * exec text for the statistics procedures, which take the same sixteen decimal parameters after
 * their own.
 */
using System.Data;
using System.IO;
using System.Linq;
using TransferDataBase;
using Xunit;

public class RoutineTests
{
    static DataTable Bands(string procedure, params object[] first)
    {
        object[] bands = { "@aa", 0m, "@bb", 10m, "@cc", 10.01m, "@dd", 15m, "@ee", 15.01m, "@ff", 20m, "@gg", 0m, "@hh", 0m,
            "@ii", 0m, "@jj", 0m, "@kk", 0m, "@ll", 0m, "@mm", 0m, "@nn", 0m, "@pp", 0m, "@qq", 0m };
        object[] all = new object[first.Length + bands.Length];
        first.CopyTo(all, 0);
        bands.CopyTo(all, first.Length);
        string names = "";
        for (int i = 0; i < all.Length; i += 2)
            names += (i > 0 ? "," : "") + all[i] + "=" + all[i];
        return Db.Query(Db.Mata1, "exec " + procedure + " " + names, all);
    }

    [Fact]
    public void ComparativeReportOfOneStudent()
    {
        Db.School();
        new Form2().Show();
        new WindowsFormsApplication1.Form1().Show();
        DataTable card = Db.Query(Db.Mata1, "exec dbo.Usp_Comparative @Base, @Class, @Name, @Datea, @Dateb, @Datec, @Dated",
            "@Base", "10", "@Class", "2", "@Name", "احمدی علی", "@Datea", "1403/07/01", "@Dateb", "1403/09/30",
            "@Datec", "1403/10/01", "@Dated", "1403/12/29");
        DataRow row = Assert.Single(card.Rows.Cast<DataRow>());
        Assert.Equal("ریاضی", row["darsname"]);
        Assert.Equal("مرادی حسن", row["Tfn"]);
        // Values are compared as boxed objects, so column types matter: counts must come back as
        // int, averages as decimal, and ranks and Roshd as text.
        Assert.Equal(2, row["CountClass"]);
        Assert.Equal(3, row["CountBase"]);
        Assert.Equal(15.33m, row["avg1"]);
        Assert.Equal(14.67m, row["avg2"]);
        Assert.Equal(16.67m, row["avgClass"]);
        Assert.Equal("2", row["RanClass"]);
        Assert.Equal("3", row["RanBase"]);
        // The expected text equals avg1 minus avg2: 15.33 − 14.67.
        Assert.Equal("0.66", row["Roshd"]);
        Assert.Equal(System.DBNull.Value, row["Oft"]);
    }

    [Fact]
    public void TeacherAndLessonStatistics()
    {
        Db.School();
        new Form2().Show();
        DataTable teacher = Bands("sp_Status_Teacher", "@Teachername", "مرادی حسن", "@StartDate", "1403/07/01", "@EndDate", "1403/12/29");
        // This takes the first row for class 2 and throws if there is none.
        DataRow row = teacher.Select("Class = '2'")[0];
        Assert.Equal("مرد", row["TGender"]);
        Assert.Equal(2, row["TS"]);
        Assert.Equal(4, row["TN"]);
        Assert.Equal(new object[] { 0, 1, 3 }, new[] { row["A"], row["B"], row["C"] });
        Assert.Equal(16.75m, row["avreg"]);

        row = Bands("sp_Status_Study", "@Studyname", "ریاضی", "@StartDate", "1403/07/01", "@EndDate", "1403/12/29", "@Base", "10").Select("Class = '2'")[0];
        Assert.Equal(new object[] { 2, 4, 0, 1, 3, 16.75m }, new[] { row["TS"], row["TN"], row["A"], row["B"], row["C"], row["avreg"] });

        row = Bands("sp_Status_Study_RoundUP", "@Studyname", "ریاضی", "@StartDate", "1403/07/01", "@EndDate", "1403/12/29", "@Base", "10").Select("Class = '2'")[0];
        // For the same range, the RoundUP variant yields other A, B and C counts and a 16.50
        // average.
        Assert.Equal(new object[] { 0, 2, 2, 16.50m }, new[] { row["A"], row["B"], row["C"], row["avreg"] });

        // Each grade of 1403/08/10 is averaged with the same student's grade of 1403/10/15, whole
        // points: (15 + 14) / 2 and (18 + 13) / 2; the average is of those too.
        Db.Query(Db.Mata1, "update Nomreh_DarsClass set Nomreh = 13 where Nomreh = 19");
        row = Bands("sp_Status_Study_RoundUP_Pension", "@Studyname", "ریاضی", "@StartDate", "1403/08/10", "@EndDate", "1403/10/15", "@Base", "10").Select("Class = '2'")[0];
        Assert.Equal(new object[] { 2, 0, 1, 1, 15.00m }, new[] { row["TN"], row["A"], row["B"], row["C"], row["avreg"] });

        DataTable lessons = Db.Query(Db.Mata1, "select * from Udf_dars_Base(N'10')");
        Assert.Equal("darsName", lessons.Columns[0].ColumnName);
        Assert.Equal("ریاضی", lessons.Rows[0][0]);
        // The last grade of the range, put into an int: 14.67 becomes 14.
        Assert.Equal(14, Db.Query(Db.Mata1, @"select dbo.Udf_Nomreh_End(N'ریاضی', N'1403/10/15', N'10', N'2', Tid, Sid)
            from VW_Data where Sfn = N'احمدی علی' and date = N'1403/10/15'").Rows[0][0]);
    }

    [Fact]
    public void PhotoOfAStudent()
    {
        Db.School();
        new WindowsFormsApplication1.Form1().Show();
        // This sets the photo of every student with that family name.
        Db.Query(Db.Mata1, "update Student set photo = @p where Family = N'رضایی'", "@p", new byte[] { 1, 2, 3 });
        DataTable photo = Db.Query(Db.Mata1, "exec Usp_Photo N'رضایی رضا'");
        Assert.Equal(new byte[] { 1, 2, 3 }, photo.Rows[0]["photo"]);
    }

    [Fact]
    public void RestoreBringsBackWhatTheBackupHeld()
    {
        Db.Query(Db.Mata, "delete from MataConfig");
        clsConfig config = new clsConfig();
        config.insConfig("before.png", "");
        string file = Path.Combine(Path.GetTempPath(), "Mata-test.bak");
        // Deleting a file left by an earlier run lets the Exists check prove that MakeBackup wrote
        // it; File.Delete does not throw when the file is absent.
        File.Delete(file);
        config.MakeBackup(file);
        Assert.True(File.Exists(file));
        // The picture is changed after the backup so the final check can tell a restored value
        // from the current one.
        config.upConfig("after.png");
        config.Restore(file);
        // dvConfig is read only after this reload.
        config.selectAllConfig();
        Assert.Equal("before.png", config.dvConfig[0]["BackgroundPic"]);
        Assert.Equal(0, config.backupStatus());
    }
}
