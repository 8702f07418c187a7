/*
 * Declares an empty class whose only member is a constructor that does nothing.
 */
using System.Windows.Forms;

namespace FireCrawler.Common
{
    public class HttpUtil
    {
        public HttpUtil()
        {
        }
    }
}
