/*
 * Pairs a page of company records with paging data, both created up front so callers can add rows
 * without null checks.
 */
using System.Collections.Generic;

namespace Customerinfo.SearchEngine
{
    public class Entity_ZhuohiListInfo
    {
        public Entity_ZhuohiListInfo()
        {
            this.BasicInfos = new List<Entity_ZhuohiCopListChild>();
            this.Paging = new Entity_Paging();
        }

        public List<Entity_ZhuohiCopListChild> BasicInfos { get; set; }
        public Entity_Paging Paging { get; set; }
    }
}
