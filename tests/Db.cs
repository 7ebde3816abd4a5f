/*
 * Gives the tests one way to run SQL against the Mata and Mata1 catalogs of the local SQLEXPRESS
 * instance, and a way to reset Mata1 to a small known school. Query opens a new connection for
 * each call and returns the whole result. School empties the school tables, inserts a base,
 * classes, students, a teacher, a lesson and two lesson dates, then calls Grade for each mark. The
 * assembly attribute stops tests from running in parallel, because they share these catalogs.
 */
using System.Data;
using System.Data.SqlClient;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Reaches the SQL Server stand-in: tests that use it run under stubs/sqlserver/run.</summary>
static class Db
{
    /// <summary>
    /// Uses the same server and Windows authentication as the program's own connection strings;
    /// Mata holds MataConfig, and Mata1 holds the school tables.
    /// </summary>
    public const string Mata = @"Data Source=.\SQLEXPRESS;Initial Catalog=Mata;Integrated Security=True";
    public const string Mata1 = @"Data Source=.\SQLEXPRESS;Initial Catalog=Mata1;Integrated Security=True";

    public static DataTable Query(string connection, string sql, params object[] parameters)
    {
        using (SqlConnection con = new SqlConnection(connection))
        {
            SqlCommand cmd = new SqlCommand(sql, con);
            // Parameters come as name and value pairs, for example ("@n", 15.33m), so the count
            // must be even.
            for (int i = 0; i < parameters.Length; i += 2)
                cmd.Parameters.AddWithValue((string)parameters[i], parameters[i + 1]);
            DataTable dt = new DataTable();
            // Fill opens and closes the connection itself, so no Open call is needed; deletes and
            // inserts leave dt empty.
            new SqlDataAdapter(cmd).Fill(dt);
            return dt;
        }
    }

    /// <summary>
    /// A base 10 with classes 2 and 3, one teacher and one lesson, and grades on 1403/08/10 (first
    /// range of Form1's pickers) and 1403/10/15 (second range).
    /// </summary>
    public static void School()
    {
        // The deletes start from the grade rows and move outward along the _FK columns, so no row
        // is removed while another row still points to it. Each cross join of Class and darsMain
        // gives one date row per class for the single lesson.
        Query(Mata1, @"delete from Nomreh_DarsClass delete from darsSabtDate delete from darsSub
            delete from darsMain delete from teachers delete from Student delete from Class delete from Base
            insert into Base (Base) values (N'10')
            insert into Class (Class, Base) select N'2', ID from Base
            insert into Class (Class, Base) select N'3', ID from Base
            insert into teachers (Name, Family, Gender) values (N'حسن', N'مرادی', N'مرد')
            insert into darsMain (darsName, dabirID_FK) select N'ریاضی', ID from teachers
            insert into darsSub (mainDarsID_FK, darsVahed) select ID, 3 from darsMain
            insert into Student (Name, Family, FatherName, MelliCode, StudentID, Class)
                select N'علی', N'احمدی', N'محمد', N'0012345678', N'101', ID from Class where Class = N'2'
            insert into Student (Name, Family, FatherName, MelliCode, StudentID, Class)
                select N'رضا', N'رضایی', N'کریم', N'0012345679', N'102', ID from Class where Class = N'2'
            insert into Student (Name, Family, FatherName, MelliCode, StudentID, Class)
                select N'سارا', N'کریمی', N'جواد', N'0012345680', N'103', ID from Class where Class = N'3'
            insert into darsSabtDate (date, classID_FK, darsID_FK) select N'1403/08/10', c.ID, d.ID from Class c, darsMain d
            insert into darsSabtDate (date, classID_FK, darsID_FK) select N'1403/10/15', c.ID, d.ID from Class c, darsMain d");
        // Gives five marks: two each for the students of class 2 and one for class 3, which has
        // only the first date. FormTests expects exactly these five rows.
        Grade("احمدی", "1403/08/10", 15.33m);
        Grade("احمدی", "1403/10/15", 14.67m);
        Grade("رضایی", "1403/08/10", 18m);
        Grade("رضایی", "1403/10/15", 19m);
        Grade("کریمی", "1403/08/10", 17m);
    }

    static void Grade(string family, string date, decimal nomreh)
    {
        // The darsSub subquery works only while darsSub has one row. The join picks the date row
        // of the student's own class, so each call adds one row per student with that family name.
        Query(Mata1, @"insert into Nomreh_DarsClass (Nomreh, studentID_FK, subDarsID_FK, darsSabtDateID_FK)
            select @n, s.ID, (select ID from darsSub), d.ID from Student s
            inner join darsSabtDate d on d.classID_FK = s.Class and d.date = @d where s.Family = @f",
            "@n", nomreh, "@d", date, "@f", family);
    }
}
