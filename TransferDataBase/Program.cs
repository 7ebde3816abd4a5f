/*
 * Starts the Windows Forms app by attaching the Mata1 database files from the startup folder to
 * the local SQL Express instance, ignoring any failure. It then checks the lock number against
 * clsStatics.handle, shows frmSerial once if that check fails, and runs Form2 only after a passing
 * check.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
namespace TransferDataBase
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {

            Application.EnableVisualStyles();
            
            Application.SetCompatibleTextRenderingDefault(false);
            // The connection uses master because sp_attach_db registers the .mdf/.ldf pair as a
            // database there.
            SqlCommand sql = new SqlCommand("EXEC sp_attach_db @dbname = N'Mata1', @filename1 = @filename1,@filename2 = @filename2", new SqlConnection(@"Data Source=.\SQLEXPRESS;Initial Catalog=master;Integrated Security=True"));
            try
            {
                sql.Parameters.AddWithValue("@filename1", Application.StartupPath + "\\Mata1.mdf");
                sql.Parameters.AddWithValue("@filename2", Application.StartupPath + "\\Mata1.ldf");
                // Any exception here, such as the database already being attached, is swallowed so
                // startup continues.
                sql.Connection.Open();
                sql.ExecuteNonQuery();
            }
            catch (Exception){}
            finally
            {
                sql.Connection.Close();
            }

            clsConfig c = new clsConfig();
            if (c.checkLock(clsConfig.selectLockNumber(), clsStatics.handle))
            {
                Application.Run(new Form2());
            }
            else
            {
                frmSerial sr = new frmSerial();
                sr.ShowDialog();
                // The lock is checked again after the serial dialog closes. A second failure exits
                // without running any form.
                if (c.checkLock(clsConfig.selectLockNumber(), clsStatics.handle))
                {
                    Application.Run(new Form2());
                }
                else
                {
                    Application.ExitThread();
                }
            }
        }
    }
}
