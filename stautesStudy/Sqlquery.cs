/*
 * Installs database objects by sending fixed CREATE FUNCTION and CREATE PROCEDURE batches through
 * one shared helper. Each public method passes its own T-SQL text to Execute, which opens a fresh
 * connection from the StudyConnection field, runs the batch and closes it. The installed
 * procedures read VW_Data filtered by darsName, Base and date, and group by Tfn, Tid, darsName,
 * Base and Class. They count scores into eight caller-defined ranges, A to H. The variants differ
 * only in how a score is derived before counting: raw, passed through dbo.Udf_Karname_Sumdown, or
 * averaged with the end-date score that Udf_Nomreh_End looks up.
 */
using System;
using System.Linq;
using System.Data.SqlClient;

namespace stautesStudy
{
    class Sqlquery
    {
        /// <summary>
        /// Runs one non-query batch on its own connection, and Open and Close both go through
        /// Cmd.Connection. Any exception is caught and dropped, including a CREATE that fails
        /// because the object already exists, so callers cannot tell whether the batch took effect.
        /// </summary>
        public void Execute(string query)
        {
            SqlCommand Cmd = new SqlCommand(query, Con.getStudyConnection);
            try
            {
                Cmd.Connection.Open();
                // SQL Server requires CREATE FUNCTION or CREATE PROCEDURE to be the first
                // statement in its batch, and each caller's string holds exactly one such
                // statement.
                Cmd.ExecuteNonQuery();
            }
            catch (Exception e)
            { }
            finally
            {
                // This runs even when Open threw, and closing a connection that never opened does
                // nothing.
                Cmd.Connection.Close();
            }
        }

        /// <summary>
        /// Field initializers run before any method body, so Con is set before Execute reads it
        /// even though it is declared below.
        /// </summary>
        StudyConnection Con = new StudyConnection();

        public void Udf_dars_Base()
        {
            // Creates an inline table-valued function that lists each darsName once for the
            // VW_Data rows whose Base equals the argument.
            Execute("Create Function [dbo].[Udf_dars_Base](@Base Nvarchar(50))returns Table as Return Select distinct v.darsName From VW_Data v Where v.Base=@Base");
        }
        public void sp_Status_Study()
        {
            // Each pair from @aa/@bb to @pp/@qq is an inclusive BETWEEN range, and COUNT skips the
            // NULL that CASE yields outside the range. With overlapping ranges such as 0–10 and
            // 10–12, a score of 10 counts in both, and a score outside every range counts in none.
            // TS counts distinct Sid values per group and TN counts non-null scores. Because of
            // decimal(4,2), bounds and the average are limited to 99.99.
            Execute("CREATE proc sp_Status_Study " +
   "@Studyname Nvarchar(50)," +
      "@StartDate Nvarchar(50)," +
      "@EndDate NVarchar(50)," +
   "@aa decimal(4,2)," +
   "@bb decimal(4,2)," +
   "@cc decimal(4,2)," +
   "@dd decimal(4,2)," +
   "@ee decimal(4,2)," +
   "@ff decimal(4,2)," +
   "@gg decimal(4,2)," +
   "@hh decimal(4,2)," +
   "@ii decimal(4,2)," +
   "@jj decimal(4,2)," +
   "@kk decimal(4,2)," +
   "@ll decimal(4,2)," +
   "@mm decimal(4,2)," +
   "@nn decimal(4,2)," +
   "@pp decimal(4,2)," +
   "@qq decimal(4,2)," +
       "@Base Nvarchar(50)" +
   "AS " +
   "Begin " +
   " SELECT V.Tfn,V.Tid,V.darsName" +
   
   ",CONVERT(NVarchar(100),V.Base)'Base',Convert(Nvarchar(100),V.Class)'Class'  " +
   ",COUNT(Distinct V.[Sid])'TS'" +
   
   ",COUNT(Nomreh)'TN'" +
   ", count(case when [Nomreh] between @aa and @bb then 1 end) as A " +
   
   ",count(case when [Nomreh] between @cc and @dd then 1 end) as B" +
   


   ", count(case when [Nomreh] between @ee and @ff then 1 end) as C" +
   

   
   ", count(case when [Nomreh] between @gg and @hh then 1 end) as D" +
   

   
   ", count(case when [Nomreh] between @ii and @jj then 1 end) as E" +
   

   
   ", count(case when [Nomreh] between @kk and @ll then 1 end) as F" +
   
   

   ", count(case when [Nomreh] between @mm and @nn then 1 end) as G" +
   

   
   ", count(case when [Nomreh] between @pp and @qq then 1 end) as H" +
   

   
   ", CONVERT(decimal(4,2),Avg(Nomreh))avreg " +
   

   
   " FROM VW_Data V " +
   

   
   
   
   
   
   " Where date Between @StartDate And @EndDate And v.darsName=@Studyname " +
   
   
   " And v.Base=@Base " +
   

   
   " group by V.Tfn,V.Tid,V.darsName,V.Base,v.Class " +
"End"

            );
        }
        public void sp_Status_Study_RoundUP()
        {
            // Uses the same grouping and ranges as sp_Status_Study, but each score goes through
            // dbo.Udf_Karname_Sumdown before it is compared and averaged. The average is taken
            // over float values and stored as decimal(20,2).
            Execute("CREATE proc  [dbo].[sp_Status_Study_RoundUP] " +
   "@Studyname Nvarchar(50)," +
      "@StartDate Nvarchar(50)," +
      "@EndDate NVarchar(50)," +
   "@aa decimal(4,2)," +
   "@bb decimal(4,2)," +
   "@cc decimal(4,2)," +
   "@dd decimal(4,2)," +
   "@ee decimal(4,2)," +
   "@ff decimal(4,2)," +
   "@gg decimal(4,2)," +
   "@hh decimal(4,2)," +
   "@ii decimal(4,2)," +
   "@jj decimal(4,2)," +
   "@kk decimal(4,2)," +
   "@ll decimal(4,2)," +
   "@mm decimal(4,2)," +
   "@nn decimal(4,2)," +
   "@pp decimal(4,2)," +
   "@qq decimal(4,2)," +
       "@Base Nvarchar(50)" +
   "AS " +
   "Begin " +
   " SELECT V.Tfn,V.Tid,V.darsName  " +
   

   
   ",CONVERT(NVarchar(100),V.Base)'Base',Convert(Nvarchar(100),V.Class)'Class'" +
    ", COUNT(Distinct V. Sid )'TS'" +
   

   
   ",COUNT(Nomreh)'TN'" +
   

   
   ", count(case when " +
               " dbo.Udf_Karname_Sumdown(Nomreh) " +
            " between @aa and @bb then 1 end) as A" +
   

   
  ", count(case when " +
               " dbo.Udf_Karname_Sumdown(Nomreh) " +
            " between @cc and @dd then 1 end) as B" +
   


   ", count(case when " +
               " dbo.Udf_Karname_Sumdown(Nomreh) " +
            " between @ee and @ff then 1 end) as C" +

   

   ", count(case when " +
               " dbo.Udf_Karname_Sumdown(Nomreh) " +
            " between @gg and @hh then 1 end) as D" +
   

   

   ", count(case when " +
               " dbo.Udf_Karname_Sumdown(Nomreh) " +
            " between @ii and @jj then 1 end) as E" +
   

   
   ", count(case when " +
               " dbo.Udf_Karname_Sumdown(Nomreh) " +
            " between @kk and @ll then 1 end) as F" +

   

   ", count(case when " +
                 " dbo.Udf_Karname_Sumdown(Nomreh) " +
              " between @mm and @nn then 1 end) as G" +
   

   
   ", count(case when " +
               " dbo.Udf_Karname_Sumdown(Nomreh) " +
            " between @pp and @qq then 1 end) as H" +
   

   
   ", CONVERT(Decimal(20,2),Avg(Convert(float,dbo.Udf_Karname_Sumdown(Nomreh))))avreg " +
   

   
   " FROM VW_Data V  " +
   

   
   
   
   
   
   " Where date Between @StartDate And @EndDate And v.darsName=@Studyname " +
   
   
   " And v.Base=@Base  " +
   

   
   " group by V.Tfn,V.Tid,V.darsName,V.Base,v.Class    " +
   

   
"End"
);
        }

        public void Udf_Nomreh_End()
        {
            // Scalar lookup of Nomreh on the row matching darsName, exact date @EndDate, Class,
            // Tid and Sid. Because @a starts at 0, the function returns 0 when no row matches.
            // When several rows match, SELECT @a= keeps one of their values, and no ORDER BY fixes
            // which.
            Execute("Create Function Udf_Nomreh_End " +

   "(@Studyname Nvarchar(50)," +
      "@EndDate NVarchar(50),@Base Nvarchar(50),@Class Nvarchar(50),@Tid int,@Sid int " +
    ") returns int as begin declare @a int set @a=0 Select @a=Nomreh from VW_Data v Where v.darsName=@Studyname And v.date = @EndDate And v.Class=@Class and v.Tid=@Tid And v.Sid=@Sid return @a end "
            );
               }

        public void sp_Status_Study_RoundUP_Pension()
        {
            // For each row, the counted value is the float mean of Sumdown(Nomreh) and Sumdown of
            // the score Udf_Nomreh_End finds for the same Sid, Class and Tid on @EndDate. For
            // example, if those give 14 and 18, the value is (14+18)/2 = 16, which falls in a
            // range such as 15–17. Rows are filtered on date equal to @StartDate, and
            // Udf_Nomreh_End is called once per row in each of nine expressions.
            Execute("Create proc  [dbo].[sp_Status_Study_RoundUP_Pension] " +
    "@Studyname Nvarchar(50)," +
       "@StartDate Nvarchar(50)," +
       "@EndDate NVarchar(50)," +
    "@aa decimal(4,2)," +
    "@bb decimal(4,2)," +
    "@cc decimal(4,2)," +
    "@dd decimal(4,2)," +
    "@ee decimal(4,2)," +
    "@ff decimal(4,2)," +
    "@gg decimal(4,2)," +
    "@hh decimal(4,2)," +
    "@ii decimal(4,2)," +
    "@jj decimal(4,2)," +
    "@kk decimal(4,2)," +
    "@ll decimal(4,2)," +
    "@mm decimal(4,2)," +
    "@nn decimal(4,2)," +
    "@pp decimal(4,2)," +
    "@qq decimal(4,2)," +
        "@Base Nvarchar(50)" +
    "AS " +
    "Begin " +

    " SELECT V.Tfn,V.Tid,V.darsName  " +



    ",CONVERT(NVarchar(100),V.Base)'Base',Convert(Nvarchar(100),V.Class)'Class'" +
     ", COUNT(Distinct V. Sid )'TS'" +



    ",COUNT(Nomreh)'TN'" +



    ", count(case when  " +

"(Convert(float,(dbo.Udf_Karname_Sumdown(Nomreh))+Convert(float,dbo.Udf_Karname_Sumdown(dbo.Udf_Nomreh_End(v.darsName,@EndDate,v.Base,v.Class,v.Tid,v.Sid))))/2) " +

"  between @aa and @bb then 1 end) as A" +



   ", count(case when  " +

"(Convert(float,(dbo.Udf_Karname_Sumdown(Nomreh))+Convert(float,dbo.Udf_Karname_Sumdown(dbo.Udf_Nomreh_End(v.darsName,@EndDate,v.Base,v.Class,v.Tid,v.Sid))))/2) " +

"  between @cc and @dd then 1 end) as B" +



   ", count(case when  " +
"(Convert(float,(dbo.Udf_Karname_Sumdown(Nomreh))+Convert(float,dbo.Udf_Karname_Sumdown(dbo.Udf_Nomreh_End(v.darsName,@EndDate,v.Base,v.Class,v.Tid,v.Sid))))/2) " +
" between @ee and @ff then 1 end) as C" +



   ", count(case when  " +

"(Convert(float,(dbo.Udf_Karname_Sumdown(Nomreh))+Convert(float,dbo.Udf_Karname_Sumdown(dbo.Udf_Nomreh_End(v.darsName,@EndDate,v.Base,v.Class,v.Tid,v.Sid))))/2) " +

"  between @gg and @hh then 1 end) as D" +



   ", count(case when  " +

"(Convert(float,(dbo.Udf_Karname_Sumdown(Nomreh))+Convert(float,dbo.Udf_Karname_Sumdown(dbo.Udf_Nomreh_End(v.darsName,@EndDate,v.Base,v.Class,v.Tid,v.Sid))))/2) " +

"  between @ii and @jj then 1 end) as E" +



   ", count(case when  " +

"(Convert(float,(dbo.Udf_Karname_Sumdown(Nomreh))+Convert(float,dbo.Udf_Karname_Sumdown(dbo.Udf_Nomreh_End(v.darsName,@EndDate,v.Base,v.Class,v.Tid,v.Sid))))/2) " +

"  between @kk and @ll then 1 end) as F" +



   ", count(case when  " +

"(Convert(float,(dbo.Udf_Karname_Sumdown(Nomreh))+Convert(float,dbo.Udf_Karname_Sumdown(dbo.Udf_Nomreh_End(v.darsName,@EndDate,v.Base,v.Class,v.Tid,v.Sid))))/2) " +

"  between @mm and @nn then 1 end) as G" +



    ", count(case when  " +

"(Convert(float,(dbo.Udf_Karname_Sumdown(Nomreh))+Convert(float,dbo.Udf_Karname_Sumdown(dbo.Udf_Nomreh_End(v.darsName,@EndDate,v.Base,v.Class,v.Tid,v.Sid))))/2) " +

" between @pp and @qq then 1 end) as H" +


    ", CONVERT(Decimal(20,2),Avg((Convert(float,dbo.Udf_Karname_Sumdown(Nomreh))+Convert(float,dbo.Udf_Karname_Sumdown(dbo.Udf_Nomreh_End(v.darsName,@EndDate,v.Base,v.Class,v.Tid,v.Sid))))/2))avreg " +



    " FROM VW_Data V  " +





    " Where date = @StartDate And v.darsName=@Studyname " +


    " And v.Base=@Base  " +



    " group by V.Tfn,V.Tid,V.darsName,V.Base,v.Class    " +


"End"
);

        }

    }
}
