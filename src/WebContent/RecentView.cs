/*
 * Holds one community's code and name as an entry in the recent-view list that the post pages keep
 * in session.
 */
using System.Web;

namespace FinalProject.WebContent
{
    public class RecentView
    {
        public int communityCode;
        public string communityName;
        public RecentView(int communityCode, string communityName)
        {
            this.communityCode = communityCode;
            this.communityName = communityName;
        }
    }
}
