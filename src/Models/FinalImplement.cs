/*
 * Writes users, ads and categories for the controllers through one context held per instance. Each
 * method adds a single entity and saves at once, so every call is its own database write.
 */
using System.Web;

namespace FinalProject.Models
{
    public class FinalImplement : IMarket
    {
        ProjectDataBaseEntities1 ctx = new ProjectDataBaseEntities1();
        public void AddedInfo(UserInfo i)
        {
            ctx.UserInfoes.Add(i);
            ctx.SaveChanges();
        }

        public void SaveAdd(Add ad)
        {
            ctx.Adds.Add(ad);
            ctx.SaveChanges();
        }
        public void SaveCatagory(Catagory c)
        {
            ctx.Catagories.Add(c);
            ctx.SaveChanges();
        }

    }
}
