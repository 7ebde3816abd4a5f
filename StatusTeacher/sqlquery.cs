/*
 * Creates database objects on a local SQL Server Express catalog by sending CREATE statements
 * through one helper. Execute opens a new connection per call, runs the text as a non-query and
 * closes it; the other three methods each build one statement (a table-valued function, a stored
 * procedure, a view) and hand it to Execute. The procedure selects from VW_Data, so that view must
 * exist before the procedure is called.
 */
using System.Data.SqlClient;

namespace StatusTeacher
{
    class sqlquery
    {
        public void Execute(string query)
        {
            // Each call builds its own connection from a fixed string using Windows
            // authentication, so nothing is shared between calls.
            SqlCommand Command = new SqlCommand(query, new SqlConnection("Data Source=localhost\\SQLEXPRESS;Initial Catalog=Mata1;Integrated Security=True"));
            // Any exception from opening or running is caught and dropped, so a statement that
            // fails, for example because the object already exists, returns normally with no
            // change.
            try
            {
                Command.Connection.Open();
                Command.ExecuteNonQuery();
            }
            catch (System.Exception)
            {
            }
            finally
            {
                // Runs after success or failure; Close on a connection that never opened does not
                // throw.
                Command.Connection.Close();
            }
        }

        //UDF FUNCTION

        public void UDF_Class_Base()
        {
            this.Execute("CREATE Function [dbo].[UDF_Class_Base] ()Returns Table AS Return " +
            " Select " +
            " b.Base+'/'+c.Class'Class'From Class c" +
            " Inner Join Base b on c.Base=b.ID");
        }
        //SP Procedure

        public void USP_Status_Teacher()
        {
            // Each parameter pair bounds one grade band, A through H. BETWEEN includes both ends,
            // so with bands 0 to 5 and 5 to 10 a grade of 5 counts in A and B. TS counts distinct
            // students, TN counts non-null grades. The dates are declared as strings.
            this.Execute("Create proc [dbo].[sp_Status_Teacher]@Teachername Nvarchar(50),@StartDate Nvarchar(50),@EndDate NVarchar(50)"+
            ",@aa decimal(4,2),@bb decimal(4,2),@cc decimal(4,2),@dd decimal(4,2),@ee decimal(4,2),@ff decimal(4,2),@gg decimal(4,2),@hh decimal(4,2)"+
            ",@ii decimal(4,2),@jj decimal(4,2),@kk decimal(4,2),@ll decimal(4,2),@mm decimal(4,2),@nn decimal(4,2),@pp decimal(4,2),@qq decimal(4,2)"+
            "AS "+
            "Begin SELECT "+
            "V.Tfn,V.Tid,V.darsName,CONVERT(NVarchar(100),V.Base)'Base',Convert(Nvarchar(100),V.Class)'Class',V.TGender,COUNT(Distinct V.[Sid])'TS',COUNT(Nomreh)'TN',count(case when [Nomreh] between @aa and @bb then 1 end) as A,count(case when [Nomreh] between @cc and @dd then 1 end) as B"+
            ",count(case when [Nomreh] between @ee and @ff then 1 end) as C,count(case when [Nomreh] between @gg and @hh then 1 end) as D,count(case when [Nomreh] between @ii and @jj then 1 end) as E,count(case when [Nomreh] between @kk and @ll then 1 end) as F"+
            ",count(case when [Nomreh] between @mm and @nn then 1 end) as G,count(case when [Nomreh] between @pp and @qq then 1 end) as H,CONVERT(decimal(4,2),Avg(Nomreh))avreg FROM VW_Data V Where date Between @StartDate And @EndDate And v.Tfn=@Teachername group by V.Tfn,V.Tid,V.darsName"+
            ",V.Base,v.Class,V.TGender End");
        }

        //View

        public void Vw_Data()
        {
            // The view joins grades to student, class, base, course and teacher; grades of 0, 97,
            // 98 or 99 and courses whose name starts with the given prefix are left out.
            string query = "Create View [dbo].[VW_Data]" +
                "AS" +
                " Select" +
                " C.ID'Cid',C.Class,b.Base,S.ID'Sid',S.Family+' '+S.Name'Sfn',S.FatherName,S.MelliCode,s.StudentID ,N.Nomreh,D.[date],M.darsName,T.ID'Tid',T.Family+' '+T.Name'Tfn',T.Gender'TGender',Ds.darsVahed" +
                " From" +
                " Base b" +
                " inner join Class C" +
                " On b.ID=c.Base" +
                " Inner Join Student S" +
                " On C.ID=S.Class" +
                " Inner Join Nomreh_DarsClass N" +
                " On S.ID=N.studentID_FK" +
                " Inner Join darsSabtDate D" +
                " On N.darsSabtDateID_FK=D.ID" +
                " Inner Join darsMain M" +
                " On D.darsID_FK=M.ID" +
                " Inner Join teachers T" +
                " On M.dabirID_FK=T.ID" +
                " Inner Join darsSub Ds" +
                " On M.ID=Ds.mainDarsID_FK" +
                " Where M.darsName Not like 'معدل'+'%' and n.Nomreh!=0 and N.Nomreh!=0 and N.Nomreh!=97 and N.Nomreh!=98 and N.Nomreh!=99 ";
            this.Execute(query);
        }
    }
}
