/*
 * Checks startup pieces: storing a serial through frmSerial and testing the lock with it,
 * attaching Mata1 through master, and clsConfig writing and reading its settings row.
 */
using System.Data.SqlClient;
using System.Windows.Forms;
using TransferDataBase;
using Xunit;

public class StartTests
{
    [Fact]
    public void SerialIsStoredAndAWrongOneKeepsTheLock()
    {
        Db.Query(Db.Mata, "delete from LOCK");
        // On an empty LOCK table, the call returns an empty string and leaves a row whose Lock is
        // "1".
        Assert.Equal("", clsConfig.selectLockNumber());
        Assert.Equal("1", Db.Query(Db.Mata, "select * from LOCK").Rows[0]["Lock"]);

        frmSerial serial = new frmSerial();
        serial.Show();
        // Find with true also searches nested controls, so the fields are reached by name wherever
        // they sit on the form.
        serial.Controls.Find("txtSerial", true)[0].Text = "1234567890123456";
        ((Button)serial.Controls.Find("btnSave", true)[0]).PerformClick();

        Assert.True(serial.IsDisposed);
        Assert.Equal("1234567890123456", clsConfig.selectLockNumber());
        clsConfig config = new clsConfig();
        Assert.Equal(1, config.checkSoftwareLock(clsStatics.handle));
        // The stored serial passes neither lock check, whether for this handle or for another.
        Assert.False(config.checkLock(clsConfig.selectLockNumber(), clsStatics.handle));
        Assert.False(config.checkLock(clsConfig.selectLockNumber(), "AnotherHandle"));
    }

    [Fact]
    public void AttachingMata1AgainFailsAsTheStartExpects()
    {
        SqlException e = Assert.Throws<SqlException>(() => Db.Query(@"Data Source=.\SQLEXPRESS;Initial Catalog=master;Integrated Security=True",
            "EXEC sp_attach_db @dbname = N'Mata1', @filename1 = @filename1,@filename2 = @filename2",
            "@filename1", "Mata1.mdf", "@filename2", "Mata1.ldf"));
        // 1801 is SQL Server's "database already exists" error.
        Assert.Equal(1801, e.Number);
    }

    [Fact]
    public void SettingsAreInsertedUpdatedAndRead()
    {
        // Emptying the table first lets Assert.Single hold; upConfig then replaces BackgroundPic
        // but keeps BackupPath.
        Db.Query(Db.Mata, "delete from MataConfig");
        clsConfig config = new clsConfig();
        config.insConfig("a.jpg", "/backups");
        config.upConfig("b.png");
        config.selectAllConfig();
        Assert.Single(config.dvConfig);
        Assert.Equal("b.png", config.dvConfig[0]["BackgroundPic"]);
        Assert.Equal("/backups", config.dvConfig[0]["BackupPath"]);
    }
}
