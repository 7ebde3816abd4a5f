/*
 * Drives the main window as a user would. OpenMainWindow writes a 4×4 picture to the temp folder,
 * empties MataConfig, saves the picture and the temp folder through clsConfig.insConfig, and then
 * shows Form2. The grades test seeds the school, clicks the grades button and compares the grid
 * with a direct join of each mark to its date.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using TransferDataBase;
using Xunit;

public class FormTests
{
    internal static Control Find(Control form, string name)
    {
        // Searches child controls at any depth; a name with no match throws
        // IndexOutOfRangeException.
        return form.Controls.Find(name, true)[0];
    }

    static Form2 OpenMainWindow()
    {
        string picture = Path.Combine(Path.GetTempPath(), "background.png");
        new Bitmap(4, 4).Save(picture);
        Db.Query(Db.Mata, "delete from MataConfig");
        new clsConfig().insConfig(picture, Path.GetTempPath());
        Form2 main = new Form2();
        // Show, not ShowDialog, lets the test go on while the window stays open; Load has already
        // run by then.
        main.Show();
        return main;
    }

    [Fact]
    public void MainWindowShowsTheDayTheDateAndThePicture()
    {
        Form2 main = OpenMainWindow();
        Assert.Equal(clsConfig.rooz_haft(), Find(main, "lblDay").Text);
        Assert.Equal(clsConfig.rooz_date(), Find(main, "lblDate").Text);
        Assert.NotNull(main.BackgroundImage);
        main.Close();
    }

    [Fact]
    public void GradesListPairsEachMarkWithItsOwnDate()
    {
        Db.School();
        Form2 main = OpenMainWindow();
        ((Button)Find(main, "btnNomreh")).PerformClick();
        Form grades = Application.OpenForms.OfType<frmNomreh>().Last();
        DataTable shown = (DataTable)((DataGridView)Find(grades, "dataGridView1")).DataSource;
        DataTable expected = Db.Query(Db.Mata1, @"select n.ID, d.date from Nomreh_DarsClass n
            inner join darsSabtDate d on d.ID = n.darsSabtDateID_FK");
        Assert.Equal(5, shown.Rows.Count);
        Assert.Equal(new[] { "ID", "Nomreh", "date", "studentID_FK", "subDarsID_FK", "classID_FK", "darsID_FK", "nomrehBaseID_FK" },
            shown.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
        foreach (DataRow row in expected.Rows)
            Assert.Equal(row["date"], shown.Select("ID = " + row["ID"])[0]["date"]);
        grades.Close();
        main.Close();
    }
}
