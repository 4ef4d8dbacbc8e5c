/*
 * Code behind the shared layout: it lists the communities visited in this session in the sidebar
 * and handles the search, my-page and logout buttons.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace FinalProject
{
    public partial class MasterPG : System.Web.UI.MasterPage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // Filled only on the first request, since the list items come back from view state on
            // postbacks and adding them again would duplicate them.
            if(!this.IsPostBack)
            {
                //세션에 저장된 최근 본 게시판 값을 불러오고
                List<WebContent.RecentView> recentViews = (List<WebContent.RecentView>)Session["rv"];

                //없으면 그냥 넘어가지만 있다면 불러와서 사이드바에 뿌려준다.
                if(recentViews != null)
                {
                    foreach (WebContent.RecentView rv in recentViews)
                    {
                        // Each link carries the community name URL-encoded in Page, the value
                        // postListPage looks the community up by.
                        BulletedList1.Items.Add(new ListItem(rv.communityName, "/WebContent/Page/postListPage.aspx?Page=" + Server.UrlEncode(rv.communityName)));
                    }
                }
            }
        }

        protected void searchBtn_Click(object sender, EventArgs e)
        {
            //검색 버튼을 누르면, UrlEncode 해서 붙인 다음에 검색 페이지로 이동
            string keyword = searchTB.Text;
            string currentPageUrl = "/WebContent/Page/communitySearchPage.aspx";
            Response.Redirect(currentPageUrl + "?Keyword=" + Server.UrlEncode(keyword));
        }

        protected void myinfo_Click(object sender, EventArgs e)
        {
            //마이페이지로 이동
            Response.Redirect("/WebContent/Page/myInfoPage.aspx");
        }

        protected void logout_Click(object sender, EventArgs e)
        {
            //로그아웃 눌렀으면 로그아웃
            System.Web.Security.FormsAuthentication.SignOut();
            // After SignOut the script sends the browser to the login page, so the alert is shown
            // before the page is left.
            Response.Write("<script>alert('성공적으로 로그아웃 하였습니다');location.href='/WebContent/Authentication/Login.aspx';</script>");
        }
    }
}
