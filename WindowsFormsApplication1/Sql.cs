/*
 * Installs SQL Server stored procedures and user-defined functions by sending CREATE statements
 * through one shared connection, one statement per public method. Every method passes its text to
 * Execute, which opens the connection, runs the statement and closes it again. Usp_Comparative
 * calls dbo.Udf_Oft, dbo.Udf_Roshd, dbo.Udf_ran_ComparativBase and dbo.Udf_ran_ComparativClass, so
 * those functions must exist before the procedure is run.
 */
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using MSD;
using Stimulsoft.Report;
using Stimulsoft.Report.Dictionary;
using System.Windows.Forms.VisualStyles;

namespace WindowsFormsApplication1
{
    class Sql
    {
        /// <summary>
        /// Shared by every call to Execute; its ConnectionData is handed to SqlCommand, so it must
        /// be a SqlConnection.
        /// </summary>
        private MessageConnection Connection=new MessageConnection();
        /// <summary>
        /// Runs one statement with no parameters and no result. Any exception from opening or
        /// executing is caught and discarded, so a statement that fails, such as creating an object
        /// that already exists, gives the caller no signal.
        /// </summary>
        public void Execute(string Query)
        {
            SqlCommand cmd = null;

            try
            {
                cmd = new SqlCommand(Query, Connection.ConnectionData);
                cmd.Connection.Open();
                cmd.ExecuteNonQuery();


            }
            catch
            {
            
            }
            finally
            {
                // Closes the shared connection after each statement so the next Execute call can
                // open it again.
                cmd.Connection.Close();
            }
        }
        public void Usp_Photo()
        {
            
            Execute("create proc Usp_Photo @Name Nvarchar(100)"+
                    "as begin"+
                    " Select photo"+
                    " from Student s" +
                    " where S.Family+' '+S.Name=@Name"+
	                " end");
        
        }
        public void Udf_Roshd()
        {
            Execute("Create function Udf_Roshd (@a float,@b float)"+
                    "Returns Nvarchar(100) as begin "+
                    "declare @n Nvarchar(100)"+
                    "if @a>@b set @n=@a-@b "+
                    "if @a=@b set @n='0' "+
                     "return @n END");
        }
        public void Udf_Oft()
        {
            Execute("Create function Udf_Oft (@a float,@b float)"+
                    " Returns Nvarchar(100)as begin"+
                    " declare @n Nvarchar(100)"+
                    "if @a<@b set @n=@a-@b "+
                    "if @a=@b set @n='0'"+
                    " return @n END");
        }
        public void Usp_Comparative()
        {
        
            Execute("CREATE proc [dbo].[Usp_Comparative](@Base Nvarchar(100),@Class Nvarchar(100),@Name Nvarchar(100),@Datea Nvarchar(100),@Dateb Nvarchar(100),@Datec Nvarchar(100),@Dated Nvarchar(100))"+
                        
                        "as " +
                          "Begin"+

                        " Select "+
                        " v.Class,"+
                        "v.Base,"+
                        "sfn,"+
                        "darsname,"+
                        "v.FatherName,"+
                        "v.MelliCode,"+
                        "v.StudentID,"+
                        "v.Tfn "+
                        ",(Select COUNT(distinct Sfn) From VW_Data where Class=@Class and Base=@Base)'CountClass'"+
                        " ,(Select COUNT(distinct Sfn) From VW_Data where  Base=@Base)'CountBase'"+
                        " ,(Select COUNT(Nomreh)From VW_Data b Where date between @Datea   and @Dateb and Base=@Base and Class=@Class and darsName=v.darsName ) 'CountNomrehDars'"+
                        ",(Select COUNT(Nomreh)From VW_Data b Where date between @Datea   and @Dateb and Base=@Base and Class=@Class and darsName=v.darsName  and b.Sfn=v.Sfn) 'CountNomrehsfn'"+
                        ",(Select COUNT(Nomreh)From VW_Data b Where date between @Datec   and @Dated and Base=@Base and Class=@Class and darsName=v.darsName  and b.Sfn=v.Sfn) 'CountNomrehsfn1'"+

                        ",(Select COUNT(distinct Sfn) From VW_Data where Class=v.Class and Base=v.Base)'StClass'"+

                        ",CONVERT(decimal(4,2),(Select AVG(Nomreh)from VW_Data b where Sfn=v.Sfn and Class =v.Class and Base=v.Base and darsName=v.darsName and date  between @Datea   and @Dateb))'avg1',"+
                        "CONVERT(decimal(4,2),(Select AVG(Nomreh)from VW_Data b where Sfn=v.Sfn and Class =v.Class and Base=v.Base and darsName=v.darsName and date  between @Datec   and @Dated))'avg2'"+
                        ",convert(decimal(4,2),(Select AVG(Nomreh)from VW_Data b where  Class =v.Class and Base=v.Base and darsName=v.darsName and date  between @Datea  and @Dateb))'avgClass'"+


                        ",dbo.Udf_ran_ComparativBase(v.Base,darsName,Sfn,@Datea,@Dateb)'RanBase'"+
                        ",dbo.Udf_ran_ComparativClass(v.Base,v.Class,darsName,Sfn,@Datea,@Dateb)'RanClass'"+
                        ",dbo.Udf_Oft(CONVERT(decimal(4,2),(Select AVG(Nomreh)from VW_Data b where Sfn=v.Sfn and Class =v.Class and Base=v.Base and darsName=v.darsName and date  between @datea   and @Dateb)),CONVERT(decimal(4,2),(Select AVG(Nomreh)from VW_Data b where Sfn=v.Sfn and Class =v.Class and Base=v.Base and darsName=v.darsName and date  between @Datec   and @Dated)))'Oft'"+
                         ",dbo.Udf_Roshd(CONVERT(decimal(4,2),(Select AVG(Nomreh)from VW_Data b where Sfn=v.Sfn and Class =v.Class and Base=v.Base and darsName=v.darsName and date  between @datea   and @Dateb)),CONVERT(decimal(4,2),(Select AVG(Nomreh)from VW_Data b where Sfn=v.Sfn and Class =v.Class and Base=v.Base and darsName=v.darsName and date  between @Datec   and @Dated)))'Roshd'"+
                        "from VW_Data v"+
                            " where Sfn=@Name group by v.Class,v.Base,sfn,darsname,v.FatherName,v.MelliCode,v.StudentID,v.Tfn" +
                              " end");


        }
        public void Udf_ran_Comparativ()
        {
            Execute("CREATE Function [dbo].[Udf_ran_Comparativ](@Base Nvarchar(100),@Class Nvarchar(100),@Dars Nvarchar(100),@Name Nvarchar(100),@Datea Nvarchar(100),@Dateb Nvarchar(100))returns nVARCHAR(100)"+
                    "as "+

                    "Begin "+

                    "Declare @a Nvarchar(100) select @a=ran "+

                    "from "+
                    "(Select Sfn,Nomreh,RANK()Over(Order by Nomreh desc)'ran'From VW_Data "+
        
                    "Where date between @Datea and @Dateb and Base=@Base and Class=@Class And darsName=@Dars  )s "+
        
                     " Where  Sfn=@Name "+ 

                     " if @a is null "+
                     " set @a='--' "+ 

                      " return @a "+
 
                     " end");
        
        }
        /// <summary>
        /// Same ranking as Udf_ran_Comparativ, but across the whole base, with no class filter.
        /// </summary>
        public void Udf_ran_ComparativBase()
        {
            
            Execute("CREATE Function [dbo].[Udf_ran_ComparativBase](@Base Nvarchar(100),@Dars Nvarchar(100),@Name Nvarchar(100),@Datea Nvarchar(100),@Dateb Nvarchar(100))returns nVARCHAR(100)"+
                     " as "+
                      "Begin"+
                   
                     " Declare @a Nvarchar(100) select @a=ran"+

                    " from "+
                   
                        " (Select Sfn,Nomreh,RANK()Over(Order by Nomreh desc)'ran'From VW_Data "+
                              "Where date between @Datea and @Dateb and Base=@Base  And darsName=@Dars  )s "+


                   " Where  Sfn=@Name "+ 

                    " if @a is null "+
                     " set @a='--' "+
                     " return @a "+
                       " end");
        
        }
        /// <summary>
        /// Same ranking as Udf_ran_Comparativ with the class filter kept. Usp_Comparative calls
        /// this for RanClass and the base variant for RanBase.
        /// </summary>
        public void Udf_ran_ComparativClass()
        {
            
            Execute("Create Function [dbo].[Udf_ran_ComparativClass](@Base Nvarchar(100),@Class Nvarchar(100),@Dars Nvarchar(100),@Name Nvarchar(100),@Datea Nvarchar(100),@Dateb Nvarchar(100))returns nVARCHAR(100)" +
                    "as "+

                    "Begin "+

                   "Declare @a Nvarchar(100)"+

                   "select @a=ran "+


                   "from "+


                    "(Select Sfn,Nomreh,RANK()Over(Order by Nomreh desc)'ran'From VW_Data "+

                  "Where date between @Datea and @Dateb and Base=@Base  And darsName=@Dars and Class=@Class  )s "+


                   " Where  Sfn=@Name "+

                    " if @a is null "+
                  " set @a='--' "+

                  " return @a "+

                      " end");			
        
        }
    }
}
