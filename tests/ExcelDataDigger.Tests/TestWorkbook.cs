using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ExcelDataDigger.XLSDataReader;
using OfficeOpenXml;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ExcelDataDigger.Tests
{
    /// <summary>
    /// Writes workbooks for the tests with EPPlus and drives forms without modal dialogs.
    /// </summary>
    static class TestWorkbook
    {
        /// <summary>
        /// Quarters Q1..Q3 in B2:D2, regions in A3:A5, numbers in B3:D5 (row * 10 + column).
        /// </summary>
        public static string Sales()
        {
            return Write("Sales", ws =>
            {
                for (int c = 2; c <= 4; c++) ws.Cells[2, c].Value = "Q" + (c - 1);
                for (int r = 3; r <= 5; r++)
                {
                    ws.Cells[r, 1].Value = "R" + (r - 2);
                    for (int c = 2; c <= 4; c++) ws.Cells[r, c].Value = r * 10 + c;
                }
            });
        }

        public static string Write(string sheetName, Action<ExcelWorksheet> fill)
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xlsx");
            using (var package = new ExcelPackage(new FileInfo(path)))
            {
                fill(package.Workbook.Worksheets.Add(sheetName));
                package.Save();
            }
            return path;
        }

        public static XLSWorksheet Open(string path)
        {
            var file = new XLSFile();
            Assert.True(file.Open(path));
            return file.GetWorksheets().First();
        }

        public static T Find<T>(Control root, string name) where T : Control
        {
            return (T)root.Controls.Find(name, true).Single();
        }

        public static T Find<T>(Control root) where T : Control
        {
            return root.Controls.Cast<Control>().Select(c => c as T ?? Find<T>(c)).FirstOrDefault(c => c != null);
        }

        /// <summary>
        /// Runs action while a timer hands every form it opens to answer, as a user answers the
        /// dialogs and messages that come up.
        /// </summary>
        public static void Answering(Action action, Action<Form> answer)
        {
            var before = Application.OpenForms.Cast<Form>().ToList();
            using (var timer = new Timer { Interval = 100 })
            {
                timer.Tick += (sender, e) =>
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().Except(before).ToList())
                        answer(form);
                };
                timer.Start();
                action();
            }
        }

        /// <summary>
        /// Shows the form without blocking and clicks the named button as a user would.
        /// </summary>
        public static void Click(Form form, string buttonName)
        {
            if (!form.Visible) form.Show();
            Find<Button>(form, buttonName).PerformClick();
        }
    }
}
