/*
 * Supplies Persian-calendar date strings and a Persian weekday name, and runs database maintenance
 * and license-lock checks through MyDbRun. Each database method builds its own SqlCommand and a
 * fresh MyDbRun from clsStatics.serverIP and clsStatics.handle, so no connection is held between
 * calls. Read results land in the instance field dvConfig, which selectAllConfig and
 * checkSoftwareLock both overwrite. The lock check uses checkSoftwareLock to see whether the LOCK
 * table has rows. It then compares a caller-supplied number with one that lockInputCheckNumber
 * derives from the computer name.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using DbRun;
using PrineLio;

namespace TransferDataBase
{
    internal class clsConfig
    {
        public static bool ExtNow = false;
        public static int MyUserID = -1;
        public static string type_tt = " ";

        /// <summary>
        /// Builds year, month and day in the Persian calendar from the local clock and joins them
        /// with slashes. There is no zero padding, so month 3 and day 7 appear as "3" and "7".
        /// </summary>
        public static string rooz_date()
        {
            string Year, Month, Day, date;
            DateTime dt = DateTime.Now;

            System.Globalization.PersianCalendar pc =
                new System.Globalization.PersianCalendar();

            Year = (pc.GetYear(dt)).ToString();
            Month = (pc.GetMonth(dt)).ToString();
            Day = (pc.GetDayOfMonth(dt)).ToString();

            date = Year + "/" + Month + "/" + Day;

            return date;
        }

        /// <summary>
        /// Compares the enum name of today's DayOfWeek with each of the seven names in turn and
        /// returns the matching Persian weekday name. The initial single space would be returned
        /// only if none matched.
        /// </summary>
        public static string rooz_haft()
        {
            string MyDayOfWeek = " ";

            string tempt = DateTime.Now.DayOfWeek.ToString();

            if (tempt == DayOfWeek.Saturday.ToString())
                MyDayOfWeek = "شنبه";
            if (tempt == DayOfWeek.Sunday.ToString())
                MyDayOfWeek = "يکشنبه";
            if (tempt == DayOfWeek.Monday.ToString())
                MyDayOfWeek = "دوشنبه";
            if (tempt == DayOfWeek.Tuesday.ToString())
                MyDayOfWeek = "سه شنبه";
            if (tempt == DayOfWeek.Wednesday.ToString())
                MyDayOfWeek = "چهارشنبه";
            if (tempt == DayOfWeek.Thursday.ToString())
                MyDayOfWeek = "پنجشنبه";
            if (tempt == DayOfWeek.Friday.ToString())
                MyDayOfWeek = "جمعه";
            return MyDayOfWeek;
        }

        #region Rooz_Tafkik_Date

        /// <summary>
        /// Takes the same Persian date parts as rooz_date, still unpadded, but separates them with
        /// dots instead of slashes.
        /// </summary>
        public static string Rooz_Tafkik_Date()
        {
            string Year, Month, Day, date;
            DateTime dt = DateTime.Now;

            System.Globalization.PersianCalendar pc =
                new System.Globalization.PersianCalendar();

            Year = (pc.GetYear(dt)).ToString();
            Month = (pc.GetMonth(dt)).ToString();
            Day = (pc.GetDayOfMonth(dt)).ToString();

            date = Year + "." + Month + "." + Day;

            return date;
        }


        #endregion

        public static string yearShamsiCurrent()
        {
            string Year;
            DateTime dt = DateTime.Now;

            System.Globalization.PersianCalendar pc =
                new System.Globalization.PersianCalendar();

            // Keeps the third and fourth digits of the Persian year, so a year of 1234 gives "34".
            // The year must have at least four digits, or Substring throws.
            Year = ((pc.GetYear(dt)).ToString()).Substring(2,2);


            return Year;
        }
        #region Handle with database
        //Methods Below handle with Backup and Restore Database
        public int backupStatus()
        {
            // Reads the progress of any running restore or backup from the server's request view
            // in master, and returns it through ExecScalar as an int.
            string brst = "use master " +
                          "\n SELECT percent_complete" +
                          " FROM sys.dm_exec_requests " +
                          " WHERE command IN ('RESTORE DATABASE','BACKUP DATABASE')";
            SqlCommand cmd = new SqlCommand();
            MyDbRun m = new MyDbRun(clsStatics.serverIP, clsStatics.handle);

            return m.ExecScalar(cmd, brst);
        }
        /// <summary>
        /// Hands the backup to the stored procedure BackupDatabase, passing the target path as a
        /// parameter.
        /// </summary>
        public void MakeBackup(string BackupPath)
        {
            SqlCommand cmd = new SqlCommand();
            cmd.CommandType = CommandType.StoredProcedure;

            cmd.CommandText = "BackupDatabase";
            cmd.Parameters.AddWithValue("@BackupPath", BackupPath);

            MyDbRun m = new MyDbRun(clsStatics.serverIP, clsStatics.handle);
            m.ExecCommand(cmd);
        }
        public void Restore(string RestorePath)
        {
            SqlCommand cmd = new SqlCommand();

            cmd.CommandType = CommandType.Text;
            // Setting Mata to single-user with immediate rollback disconnects other sessions so
            // that RESTORE can replace the database. The path is spliced into the text with single
            // quotes doubled, and a null path becomes an empty string.
            cmd.CommandText = "Use Master Alter Database [Mata] SET SINGLE_USER With ROLLBACK IMMEDIATE  \r\nRESTORE DATABASE [Mata] FROM DISK = '" + (RestorePath ?? string.Empty).Replace("'", "''") + "' WITH RECOVERY, REPLACE";

            MyDbRun m = new MyDbRun(clsStatics.serverIP, clsStatics.handle);
            m.ExecCommandMaster(cmd);

        }

        /// <summary>
        /// Holds the view from the most recent selectAllConfig or checkSoftwareLock call; each call
        /// replaces it.
        /// </summary>
        public DataView dvConfig;
        public void selectAllConfig()
        {
            SqlCommand cmd = new SqlCommand();
            cmd.CommandType = CommandType.Text;

            cmd.CommandText = "select * from MataConfig";

            MyDbRun myDbRun = new MyDbRun(clsStatics.serverIP, clsStatics.handle);
            myDbRun.ExecSelectCommand(cmd);
            dvConfig = myDbRun.DvRun;
        }

        /// <summary>
        /// Returns the number of rows in LOCK, but only when the given handle equals
        /// clsStatics.handle; any other handle gives 0. Any exception is shown in a message box and
        /// also yields 0.
        /// </summary>
        public int checkSoftwareLock(string handle)
        {
            try
            {
                int Count = 0;
                if (handle == clsStatics.handle)
                {
                    SqlCommand cmd = new SqlCommand();
                    cmd.CommandType = CommandType.Text;

                    cmd.CommandText = "select * from LOCK";

                    MyDbRun myDbRun = new MyDbRun(clsStatics.serverIP, clsStatics.handle);
                    myDbRun.ExecSelectCommand(cmd);

                    dvConfig = new DataView();
                    dvConfig = myDbRun.DvRun;
                    Count = dvConfig.Count;
                }
                else
                {
                    Count = 0;
                }
                return Count;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return 0;
            }
        }

        /// <summary>
        /// Returns the Lock column of the first LOCK row. Reading row 0 throws when the table is
        /// empty, and the catch then inserts the row ('1','') and queries again. In that case this
        /// call returns its empty initial value.
        /// </summary>
        public static string selectLockNumber()
        {
            string lockNumber = "";
            try
            {
                SqlCommand cmd = new SqlCommand();
                cmd.CommandType = CommandType.Text;

                cmd.CommandText = "select * from LOCK";

                MyDbRun myDbRun = new MyDbRun(clsStatics.serverIP, clsStatics.handle);
                myDbRun.ExecSelectCommand(cmd);

                DataView dv = new DataView();
                dv = myDbRun.DvRun;
                lockNumber = dv[0]["Lock"].ToString();
                return lockNumber;
            }
            catch (Exception)
            {
                SqlCommand cmd = new SqlCommand();
                cmd.CommandType = CommandType.Text;

                cmd.CommandText = "insert into LOCK values ('1','')";

                MyDbRun myDbRun = new MyDbRun(clsStatics.serverIP, clsStatics.handle);
                myDbRun.ExecCommand(cmd);
                clsConfig.selectLockNumber();
                return lockNumber;
            }

        }

        public void updateLockNumber(string inputNumber)
        {
            SqlCommand cmd = new SqlCommand();
            cmd.CommandType = CommandType.Text;

            // Embeds the input as an N'' literal with single quotes doubled. There is no WHERE
            // clause, so every row of the lock table is set.
            cmd.CommandText = string.Format("update lock set Lock=N'{0}'", (inputNumber ?? string.Empty).Replace("'", "''"));
            MyDbRun myDbRun = new MyDbRun(clsStatics.serverIP, clsStatics.handle);
            myDbRun.ExecSelectCommand(cmd);

        }

        /// <summary>
        /// Runs a parameterised insert; null arguments are stored as empty strings.
        /// </summary>
        public void insConfig(string BackGrndPic, string BackupPath)
        {
            SqlCommand cmd = new SqlCommand();
            cmd.CommandType = CommandType.Text;

            cmd.CommandText = "Insert into MataConfig (BackgroundPic,BackupPath) values (@BackgroundPic,@BackupPath)";
            cmd.Parameters.AddWithValue("@BackgroundPic", BackGrndPic ?? string.Empty);
            cmd.Parameters.AddWithValue("@BackupPath", BackupPath ?? string.Empty);

            MyDbRun myDbRun = new MyDbRun(clsStatics.serverIP, clsStatics.handle);
            myDbRun.ExecCommand(cmd);
        }

        public void upConfig(string BackGrndPic)
        {
            SqlCommand cmd = new SqlCommand();
            cmd.CommandType = CommandType.Text;

            // Has no WHERE clause, so every MataConfig row gets the new background picture.
            cmd.CommandText = "update MataConfig set BackgroundPic= @BackgroundPic";
            cmd.Parameters.AddWithValue("@BackgroundPic", BackGrndPic ?? string.Empty);
            MyDbRun myDbRun = new MyDbRun(clsStatics.serverIP, clsStatics.handle);
            myDbRun.ExecCommand(cmd);

        }
        #endregion
        public static bool statusBackup = false;



        /// <summary>
        /// Returns true only when the handle matches clsStatics.handle, LOCK has at least one row,
        /// and the number from lockInputCheckNumber equals lockNumber exactly. A mismatched handle,
        /// an empty LOCK table or any exception gives false.
        /// </summary>
        public bool checkLock(string lockNumber, string handle)
        {
            try
            {
                bool check = false;


                if (handle == clsStatics.handle)
                {
                    PrineLio.PrineLio PrineLio = new PrineLio.PrineLio();
                    clsConfig myConfig = new clsConfig();
                    if (myConfig.checkSoftwareLock(clsStatics.handle) > 0)
                    {
                        // lockInputCheckNumber returns an empty string when it fails, so the
                        // comparison then succeeds only if lockNumber is also empty.
                        string inputCheckLockNumber = lockInputCheckNumber();

                        if (inputCheckLockNumber != lockNumber)
                        {

                            return false;
                        }

                        return true;

                    }

                }
                return check;

            }
            catch (Exception)
            {
                return false;
            }

        }

        /// <summary>
        /// Derives a key from the hash code of the computer name by multiplying two scaled absolute
        /// copies and formatting the product. Replacing '.', 'E' and '+' with digit strings turns a
        /// scientific-notation result into digits only. The key passed to PrineLio.Lock is the
        /// first 16 characters, put together from four 4-character slices. If the product string is
        /// shorter than 16 characters, Substring throws and the method returns an empty string.
        /// </summary>
        string lockInputCheckNumber()
        {
            try
            {
                double i = Math.Abs(SystemInformation.ComputerName.GetHashCode() * 114d);
                double j = Math.Abs(SystemInformation.ComputerName.GetHashCode() * 11012d);
                double k = (i * j);
                string machine_key = (k.ToString()).Replace(".", "313").Replace("E", "1214").Replace("+", "77");
                string mk = machine_key.Substring(0, 16);
                string NewMk = "";
                NewMk += machine_key.Substring(0, 4);
                NewMk += machine_key.Substring(4, 4);
                NewMk += machine_key.Substring(8, 4);
                NewMk += machine_key.Substring(12, 4);
                string lockNumberInput = "";

                PrineLio.PrineLio PrineLio = new PrineLio.PrineLio();
                lockNumberInput = PrineLio.Lock(NewMk, clsStatics.handle);

                return lockNumberInput;
            }
            catch (Exception)
            {
                return "";
            }

        }
    }
}
