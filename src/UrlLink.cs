/*
 * Plain data holder with three settable string properties: title, url and refUrl.
 */
namespace FireCrawler
{
 public    class UrlLink
    {

     public string title {set;get;}

     public string url{ set; get; } 

     public string refUrl { set; get; }
    }
}
