/*
 * Runs the report-card path end to end. It seeds the school, opens Form1 from the main window's
 * button, and checks the class and student lists. It then checks one student's card in the viewer
 * and the printout of a whole class. The template is copied beside the executable and the working
 * folder is moved there; the finally block removes the files and restores the folder for later
 * tests.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Stimulsoft.Report.Viewer;
using TransferDataBase;
using Xunit;

public class ReportCardTests
{
    [Fact]
    public void ReportCardsOfAClassFromTheMainWindow()
    {
        Db.School();
        // Form1 reads TTkarname.mrt and writes Karname.xml beside the executable, and the printer
        // writes print.txt in the working folder: as where the program runs, they are one folder.
        string tests = Directory.GetCurrentDirectory(), folder = Application.StartupPath;
        File.Copy("TTkarname.mrt", Path.Combine(folder, "TTkarname.mrt"), true);
        Directory.SetCurrentDirectory(folder);
        try
        {
            File.Delete("print.txt");
            Form2 main = new Form2();
            main.Show();
            ((Button)FormTests.Find(main, "btnKarname")).PerformClick();
            Form form1 = Application.OpenForms.OfType<WindowsFormsApplication1.Form1>().Last();
            ListBox classes = (ListBox)FormTests.Find(form1, "lstClass");
            // Each class is shown as base/class, here 10 with classes 2 and 3.
            Assert.Equal(new[] { "کلاس:10/2", "کلاس:10/3" }, classes.Items.Cast<string>());

            classes.SelectedIndex = 0;
            CheckedListBox students = (CheckedListBox)FormTests.Find(form1, "clstStudent");
            // The first item stands for the whole class. Only the students of the selected class 2
            // follow, family name first.
            Assert.Equal(new[] { "چاپ همه...", "احمدی علی", "رضایی رضا" }, students.Items.Cast<string>());

            // Checking one student renders that card into the viewer without printing.
            students.SetItemChecked(1, true);
            string card = ((StiViewerControl)FormTests.Find(form1, "stiReport")).Report.RenderedText;
            Assert.Contains("احمدی علی", card);
            Assert.Contains("ریاضی | 15.33 | 14.67 | 16.67 | 2 | 3 | 0.66 | ", card);

            // Checking the first item prints every student of the class, and each page ends with a
            // form feed. Two cards therefore split into three parts, the last one empty.
            students.SetItemChecked(0, true);
            string[] printed = File.ReadAllText("print.txt").Split('\f');
            Assert.Equal(3, printed.Length);
            Assert.Contains("احمدی علی", printed[0]);
            Assert.Contains("ریاضی | 18.00 | 19.00 | 16.67 | 1 | 1 |  | -1", printed[1]);
            // The card prints the range between Form1's two date pickers as they show it.
            Assert.Contains("از تاریخ " + FormTests.Find(form1, "pdpc").Text + " تا تاریخ " + FormTests.Find(form1, "pdpd").Text, printed[1]);
            form1.Close();
            main.Close();
        }
        finally
        {
            // These deletes run in the moved folder, so they remove the copies beside the
            // executable; a file that is missing does not throw.
            foreach (string file in new[] { "print.txt", "Karname.xml", "TTkarname.mrt" })
                File.Delete(file);
            Directory.SetCurrentDirectory(tests);
        }
    }
}
