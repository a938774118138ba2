/*
 * Stores one foreign-company result as a flat set of auto-implemented string properties added onto
 * Entity_DataList. It has no constructor, defaults, checks or logic of its own, so every field
 * starts null until a caller assigns it.
 */
using System.Xml.Serialization;


namespace Customerinfo.SearchEngine
{
    public class Entity_DataList_Foreign:Entity_DataList
    {
        public string ComName { get; set; }

        public string LinkMan { get; set; }

        public string Phone { get; set; }

        public string Fax { get; set; }

        public string Email { get; set; }

        public string Mobile { get; set; }

        public string Address { get; set; }

        public string Country { get; set; }

        public string ComInfo { get; set; }

        public string ComSite { get; set; }

        public string ComType { get; set; }

        public string MainProduce { get; set; }

        public string MainHY { get; set; }

        /// <summary>
        /// Capital, employee count and registration date are kept as raw text, so nothing is parsed
        /// or range-checked here and any format is accepted, empty or null included.
        /// </summary>
        public string Registeredcapital { get; set; }

        public string Employeesnum { get; set; }

        public string RegisteredDate { get; set; }

        public string UserCode { get; set; }

        public string UserType { get; set; }

        public string CollName { get; set; }

        public string Businessmodel { get; set; }

        public string Registeredaddress { get; set; }

        public string legalperson { get; set; }

        public string QQ { get; set; }

        public string MSN { get; set; }

        public string Skype { get; set; }

        public string Turnover { get; set; }

        public string Province { get; set; }

        public string City { get; set; }

        public string county { get; set; }

        public string Postion { get; set; }

        public string Post { get; set; }


        public string SearchSite { get; set; }

        public string SearchUrl { get; set; }

        /// <summary>
        /// SearchDate is a string, not a DateTime, so any sort or comparison on it goes by
        /// characters rather than by time.
        /// </summary>
        public string SearchDate { get; set; }
    }
}
