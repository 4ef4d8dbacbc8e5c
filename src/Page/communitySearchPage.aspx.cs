/*
 * Lists every community whose name contains the Keyword query value. It runs a LIKE query and
 * builds, for each matching row, a bordered div holding an icon, a link to that community's post
 * list and its description, and adds it to DIVPlaceHolder.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using System.Web.Configuration;

namespace FinalProject.Page
{
    public partial class communitySearchPage : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            //검색된 쿼리 텍스트 저장
            string keyword = Request.QueryString["Keyword"];

            try
            {
                //검색된 쿼리 텍스트base로 함 DB에서 찾아줘
                using SqlConnection mConn = new SqlConnection();
                mConn.ConnectionString = WebConfigurationManager.ConnectionStrings["connectionString"].ConnectionString;
                mConn.Open();

                //서버에 쿼리보내기
                string sqlQuery = "Select * from communitylist where communityName like @communityName";
                SqlCommand mCmd = new SqlCommand(sqlQuery, mConn);
                // The keyword is wrapped in % on both sides; with no Keyword in the URL the
                // pattern is "%%", which matches every community, and a % or _ typed in the
                // keyword acts as a wildcard.
                mCmd.Parameters.AddWithValue("@communityName", "%"+keyword+"%");
                mCmd.CommandType = System.Data.CommandType.Text;

                SqlDataReader mReader = mCmd.ExecuteReader();
                
                //찾아낸 포함되는 커뮤니티에 대해 생성해준다.
                while(mReader.Read())
                {
                    HtmlGenericControl div = new HtmlGenericControl("div");
                    // The community code becomes the div's ID, giving each row a distinct ID as
                    // long as codes are unique.
                    div.ID = mReader["communityCode"].ToString();
                    div.Attributes.Add("class", "border-top border-bottom border-secondary mt-3 mb-3 pt-3 pb-3");

                    string communityNameText = mReader["communityName"].ToString();
                    string communityDesText = mReader["communityDes"].ToString();

                    Image tablecl1 = new Image();
                    tablecl1.ImageUrl = "~/Imgs/layout-text-window-reverse.svg";
                    tablecl1.Width = 25;
                    tablecl1.Height = 25;

                    LinkButton tablecl2 = new LinkButton();
                    // Name and description come from the database and are HTML-encoded here, since
                    // LinkButton and Label render their Text as markup.
                    tablecl2.Text = Server.HtmlEncode(communityNameText);
                    tablecl2.Width = 200;
                    tablecl2.CssClass = "p-3";
                    // PostBackUrl makes the link post the form to postListPage, with the name
                    // URL-encoded into Page.
                    tablecl2.PostBackUrl = "~/WebContent/Page/postListPage.aspx?Page=" + Server.UrlEncode(communityNameText);

                    Label tablecl3 = new Label();
                    tablecl3.Text = Server.HtmlEncode(communityDesText);
                    tablecl3.CssClass = "p-3";

                    div.Controls.Add(tablecl1);
                    div.Controls.Add(tablecl2);
                    div.Controls.Add(tablecl3);

                    DIVPlaceHolder.Controls.Add(div);
                }

                mReader.Close();
                mConn.Close();
            }
            catch (Exception ex)
            {
                Response.Write("<script>alert('" + HttpUtility.JavaScriptStringEncode(ex.Message) + "');</script>");
            }
        }
    }
}
