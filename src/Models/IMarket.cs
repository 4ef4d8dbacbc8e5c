/*
 * Lists the write operations the controllers depend on: saving a user, an ad or a category.
 */
using System.Web;

namespace FinalProject.Models
{
    public interface IMarket
    {
        void AddedInfo(UserInfo i);
        void SaveAdd(Add ad);
        void SaveCatagory(Catagory c);
    }
}
