/*
 * Paging data of one result page (Entity_ZhuohiListInfo.Paging); no member is read yet.
 */
namespace Customerinfo.SearchEngine
{
    public class Entity_Paging
    {
    }
}
