/*
 * Checks that links survive a JSON round trip and that malformed JSON throws. It then drives the
 * Excel export through its file dialog, pressing the dialog's accept or cancel button from a
 * timer, and checks what the export leaves in an empty temp folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FireCrawler.Common;
using NPOI.HSSF.UserModel;
using Xunit;

namespace FireCrawler.Tests
{
    public class JsonUtilTest
    {
        [Fact]
        public void SerializedLinksReadBack()
        {
            UrlLink[] links = { new UrlLink { title = "首页", url = "http://a/", refUrl = "" }, new UrlLink { title = "News", url = "http://a/news", refUrl = "http://a/" } };
            List<UrlLink> back = JsonUtil.Deserialize<List<UrlLink>>(JsonUtil.Serialize(links));
            Func<UrlLink, string> fields = link => link.title + "|" + link.url + "|" + link.refUrl;
            Assert.Equal(links.Select(fields), back.Select(fields));
        }

        [Fact]
        public void InvalidJsonThrows()
        {
            Assert.ThrowsAny<Exception>(() => JsonUtil.Deserialize<List<UrlLink>>("[{"));
        }
    }

    public class ExcelUtilTest
    {
        /// <summary>
        /// Row 0 is the header row the sheet should start with; rows 1 and 2 are the grid's data
        /// rows.
        /// </summary>
        private static string[][] rows = { new[] { "title", "url" }, new[] { "首页", "http://a/" }, new[] { "News", "http://a/news" } };

        private static string[] Export(bool accept)
        {
            DataGridView grid = new DataGridView();
            grid.AllowUserToAddRows = false;
            grid.Columns.Add("title", "title");
            grid.Columns.Add("url", "url");
            grid.Rows.Add(rows[1]);
            grid.Rows.Add(rows[2]);
            // A new empty folder for each call makes the saved file the only entry that
            // Directory.GetFiles(".") can find.
            Environment.CurrentDirectory = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
            // Mono's dialog opens the current directory only when it has no last folder.
            typeof(Form).Assembly.GetType("System.Windows.Forms.MWFConfig").GetMethod("RemoveClassValue").Invoke(null, new object[] { "FileDialog", "LastFolder" });
            // The export blocks in a modal dialog, so this timer, ticking every 500 ms on the
            // dialog's message loop, is what closes it.
            Timer timer = new Timer { Interval = 500, Enabled = true };
            timer.Tick += delegate
            {
                // The most recently opened form is taken to be the dialog; BeginInvoke posts the
                // click so it runs after the tick handler returns.
                Form form = Application.OpenForms[Application.OpenForms.Count - 1];
                form.BeginInvoke(new MethodInvoker((accept ? form.AcceptButton : form.CancelButton).PerformClick));
            };
            ExcelUtil.ExportDataGridViewToExcel(grid);
            timer.Dispose();
            return Directory.GetFiles(".");
        }

        [Fact]
        public void ExportWritesGridToXls()
        {
            // Assert.Single fails unless exactly one file was written, and returns its path for
            // NPOI to read back.
            HSSFWorkbook book = new HSSFWorkbook(File.OpenRead(Assert.Single(Export(true))));
            Assert.Equal(1, book.NumberOfSheets);
            Assert.Equal("Email地址", book.GetSheetName(0));
            for (int i = 0; i < 6; i++)
            {
                Assert.Equal(rows[i / 2][i % 2], book.GetSheetAt(0).GetRow(i / 2).GetCell(i % 2).StringCellValue);
            }
        }

        [Fact]
        public void CancelWritesNoFile()
        {
            Assert.Empty(Export(false));
        }
    }
}
