/*
 * Wraps a raw server reply: error code and message as text, the body as an unparsed string, and a
 * total record count starting at 0.
 */
namespace Customerinfo.SearchEngine
{
    public class Entity_ZhuohiCopListParent
    {
        public Entity_ZhuohiCopListParent()
        {
            this.ErrCode = string.Empty;
            this.ErrMsg = string.Empty;
            this.Body = string.Empty;
            this.TotalRecords = 0;
        }

        public string ErrCode { get; set; }
        public string ErrMsg { get; set; }
        public string Body { get; set; }
        public int TotalRecords { get; set; }
    }
}
