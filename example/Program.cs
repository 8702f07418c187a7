/*
 * Reads a JSON array of links from the file named by the first argument, copies each link's title,
 * url and refUrl into a three-column grid, prints the links back out as JSON, then passes the grid
 * to the Excel export.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using FireCrawler.Common;

namespace FireCrawler
{
    class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            // args[0] must be present; with no argument this indexing throws before anything else
            // runs.
            List<UrlLink> links = JsonUtil.Deserialize<List<UrlLink>>(File.ReadAllText(args[0]));
            DataGridView grid = new DataGridView();
            grid.AllowUserToAddRows = false;
            grid.Columns.Add("title", "title");
            grid.Columns.Add("url", "url");
            grid.Columns.Add("refUrl", "refUrl");
            foreach (UrlLink link in links)
            {
                grid.Rows.Add(link.title, link.url, link.refUrl);
            }
            Console.WriteLine(JsonUtil.Serialize(links));
            ExcelUtil.ExportDataGridViewToExcel(grid);
        }
    }
}
