/*
 * Lets a user write a post in one community. Page_Load repeats the read page's community lookup
 * and recent-view bookkeeping, and for signed-in users it checks the [user] table and locks the
 * name and password boxes. The save and load buttons keep one draft title and content in the
 * session keys "title" and "content". writeBtn_Click gets the community code through
 * getCommunityCode and inserts the post, recording it as either a user post or a guest post.
 */
using System;
using System.Data.SqlClient;
using System.Web;
using System.Web.Configuration;
using System.Web.UI;

namespace FinalProject.Page
{
    public partial class postWritePage : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            string queryPage = Request.QueryString["Page"];
            string queryPostCode = Request.QueryString["PostCode"];
            // An absent or empty Page value writes the alert script and returns, so neither the
            // community lookup nor the user lookup runs.
            if (String.IsNullOrEmpty(queryPage))
            {
                Response.Write("<script>alert('해당하는 커뮤니티를 찾을 수 없습니다.');location.href='indexPage.aspx';</script>");
                return;
            }

            //  커뮤니티 명 표시
            try
            {
                using SqlConnection sqlConnection = new SqlConnection();
                sqlConnection.ConnectionString = WebConfigurationManager.ConnectionStrings["connectionString"].ConnectionString;
                sqlConnection.Open();

                string query = "Select * from communitylist where communityName = @communityName";

                SqlCommand sqlCommand = new SqlCommand(query, sqlConnection);

                sqlCommand.Parameters.AddWithValue("@communityName", queryPage);

                sqlCommand.CommandType = System.Data.CommandType.Text;

                SqlDataReader sqlDataReader = sqlCommand.ExecuteReader();
                if (sqlDataReader.Read())
                {
                    // The recent-view list is updated only on the first GET, with the same
                    // one-entry-per-communityCode rule as the read page.
                    if (!IsPostBack)
                    {
                        if (Session["rv"] == null)
                        {
                            System.Collections.Generic.List<FinalProject.WebContent.RecentView> RecentViewList = new System.Collections.Generic.List<FinalProject.WebContent.RecentView>();
                            RecentViewList.Add(new FinalProject.WebContent.RecentView(int.Parse(sqlDataReader["communityCode"].ToString()), sqlDataReader["communityName"].ToString()));
                            Session["rv"] = RecentViewList;
                        }
                        else
                        {
                            // chk turns false when the community's code is already in the list, so
                            // a repeat visit adds nothing.
                            bool chk = true;

                            System.Collections.Generic.List<FinalProject.WebContent.RecentView> RecentViewList = (System.Collections.Generic.List<FinalProject.WebContent.RecentView>)Session["rv"];

                            foreach (FinalProject.WebContent.RecentView recentView in RecentViewList)
                            {
                                if (int.Parse(sqlDataReader["communityCode"].ToString()) == recentView.communityCode)
                                    chk = false;
                            }

                            if (chk)
                            {
                                RecentViewList.Add(new FinalProject.WebContent.RecentView(int.Parse(sqlDataReader["communityCode"].ToString()), sqlDataReader["communityName"].ToString()));
                                Session["rv"] = RecentViewList;
                            }

                        }
                    }


                    communityName.Text = HttpUtility.HtmlEncode(sqlDataReader["communityName"].ToString());

                }
                else
                {
                    // A missing community only writes the alert; execution still reaches the
                    // signed-in user check below.
                    Response.Write("<script>alert('해당하는 커뮤니티를 찾을 수 없습니다.');location.href='indexPage.aspx';</script>");
                }

                sqlDataReader.Close();

                sqlConnection.Close();
            }
            catch (Exception ex)
            {
                Response.Write("<script>alert('" + HttpUtility.JavaScriptStringEncode(ex.Message) + "');location.href='indexPage.aspx';</script>");
            }


            // This lookup sits outside any try, so a database error here is not turned into an
            // alert script.
            if (User.Identity.IsAuthenticated)
            {
                string userID = User.Identity.Name;


                using SqlConnection sqlConnection = new SqlConnection();
                sqlConnection.ConnectionString = WebConfigurationManager.ConnectionStrings["connectionString"].ConnectionString;
                sqlConnection.Open();

                string query = "Select * from [user] where userID = @userID";

                SqlCommand sqlCommand = new SqlCommand(query, sqlConnection);

                sqlCommand.Parameters.AddWithValue("@userID", userID);

                sqlCommand.CommandType = System.Data.CommandType.Text;

                SqlDataReader sqlDataReader = sqlCommand.ExecuteReader();
                // A matching [user] row fills the name box from the identity and makes the name
                // and password boxes read-only.
                if (sqlDataReader.Read())
                {
                    user.Text = userID;
                    user.ReadOnly = true;
                    password.ReadOnly = true;
                }
                else
                {
                    // When no [user] row matches, the forms authentication ticket is removed and
                    // the browser is sent to the main page.
                    System.Web.Security.FormsAuthentication.SignOut();
                    Response.Write("<script>alert('인증 정보를 불러오는 중 오류가 발생하였습니다. 메인 화면으로 이동합니다.');location.href='indexPage.aspx';</script>");
                }

                sqlConnection.Close();
                sqlDataReader.Close();
            }
        }

        protected void saveBtn_Click(object sender, EventArgs e)
        {
            string TITLE = titleTB.Text;
            string CONTENT = contentTB.Text;

            // IsNullOrEmpty rejects only empty text, so a title or content made only of spaces is
            // still saved.
            if (string.IsNullOrEmpty(TITLE) || string.IsNullOrEmpty(CONTENT))
            {
                Response.Write("<script>alert('제목이나 내용이 입력되지 않았습니다.');</script>");
            }
            else
            {
                // The session holds one draft, and each save overwrites the previous one whichever
                // community it was written for.
                Session["title"] = TITLE;
                Session["content"] = CONTENT;

                Response.Write("<script>alert('작성한 내용이 임시 저장 되었습니다.');</script>");
            }
        }

        protected void loadBtn_Click(object sender, EventArgs e)
        {
            // Both keys must be present before the draft is copied back into the text boxes.
            if (Session["title"] == null || Session["content"] == null)
            {
                Response.Write("<script>alert('임시 저장된 내용이 없습니다.');</script>");
            }
            else
            {
                string TITLE = Session["title"].ToString();
                string CONTENT = Session["content"].ToString();

                titleTB.Text = TITLE;
                contentTB.Text = CONTENT;

                Response.Write("<script>alert('임시 저장한 내용을 성공적으로 불러왔습니다.');</script>");
            }
        }

        protected void cancelBtn_Click(object sender, EventArgs e)
        {
            string queryPage = Request.QueryString["Page"];

            // The Page value is URL-encoded and sent back to the community's post list.
            Response.Redirect("~/WebContent/Page/postListPage.aspx?Page=" + Server.UrlEncode(queryPage));
        }

        /// <summary>
        /// Unlike saveBtn_Click, this handler does not check whether the title or content is empty
        /// before inserting.
        /// </summary>
        protected void writeBtn_Click(object sender, EventArgs e)
        {
            string TITLE = titleTB.Text;
            string CONTENT = contentTB.Text;
            string queryPage = Request.QueryString["Page"];

            try
            {
                using SqlConnection sqlConnection = new SqlConnection();

                sqlConnection.ConnectionString = WebConfigurationManager.ConnectionStrings["connectionString"].ConnectionString;

                sqlConnection.Open();

                string query = "insert into communitypost (communityPostName, communityPostContent, communityPostUser, communityCode, communityPostAuth, communityPostPassword) values (@communityPostName, @communityPostContent, @communityPostUser, @communityCode, @communityPostAuth, @communityPostPassword)";

                SqlCommand sqlCommand = new SqlCommand(query, sqlConnection);

                sqlCommand.Parameters.AddWithValue("@communityPostName", TITLE);

                sqlCommand.Parameters.AddWithValue("@communityPostContent", CONTENT);

                //없는 커뮤니티면(getCommunityCode가 이미 알림) 글을 넣지 않는다
                int communityCode = getCommunityCode(queryPage);
                if (communityCode == -1)
                    return;
                sqlCommand.Parameters.AddWithValue("@communityCode", communityCode);

                sqlCommand.CommandType = System.Data.CommandType.Text;

                // Signed-in posts store the identity name, auth "user" and an empty password.
                if (User.Identity.IsAuthenticated)
                { 
                    sqlCommand.Parameters.AddWithValue("@communityPostUser", User.Identity.Name);

                    sqlCommand.Parameters.AddWithValue("@communityPostAuth", "user");

                    sqlCommand.Parameters.AddWithValue("@communityPostPassword", "");
                }
                else
                {
                    sqlCommand.Parameters.AddWithValue("@communityPostUser", user.Text);

                    sqlCommand.Parameters.AddWithValue("@communityPostAuth", "guest");

                    // Guest posts store the typed name, auth "guest" and PasswordHash.Hash of the
                    // typed password.
                    sqlCommand.Parameters.AddWithValue("@communityPostPassword", WebContent.PasswordHash.Hash(password.Text));
                }

                //성공적으로 삽입 시 return 1
                if (sqlCommand.ExecuteNonQuery() == 1)
                {
                    // When exactly one row is inserted, the page alerts and sends the browser to
                    // the community's post list.
                    Response.Write("<script>alert('게시글이 정상적으로 등록되었습니다.');location.href='" + HttpUtility.JavaScriptStringEncode("postListPage.aspx?Page=" + HttpUtility.UrlEncode(Request.QueryString["Page"])) + "';</script>");
                }

                sqlConnection.Close();
            }
            catch (Exception ex)
            {
                Response.Write("<script>alert('" + HttpUtility.JavaScriptStringEncode(ex.Message) + "');location.href='indexPage.aspx';</script>");
            }
        }

        /// <summary>
        /// Returns the communityCode stored for community name v, or -1 when no row matches (after
        /// writing an alert) or when a step throws.
        /// </summary>
        public int getCommunityCode(string v)
        {
            try
            {
                using SqlConnection sqlConnection = new SqlConnection();
                sqlConnection.ConnectionString = WebConfigurationManager.ConnectionStrings["connectionString"].ConnectionString;
                sqlConnection.Open();

                string query = "Select * from communitylist where communityName = @communityName";

                SqlCommand sqlCommand = new SqlCommand(query, sqlConnection);

                sqlCommand.Parameters.AddWithValue("@communityName", v);

                sqlCommand.CommandType = System.Data.CommandType.Text;

                SqlDataReader sqlDataReader = sqlCommand.ExecuteReader();
                if (sqlDataReader.Read())
                {
                    // Returning here still lets the using declaration dispose the connection.
                    return (int)sqlDataReader["communityCode"];
                }
                else
                {
                    Response.Write("<script>alert('게시글을 작성 중에 오류가 발생하였습니다.');location.href='indexPage.aspx';</script>");
                }

                sqlDataReader.Close();

                sqlConnection.Close();
                return -1;
            }catch (Exception ex)
            {
                Response.Write("<script>alert('" + HttpUtility.JavaScriptStringEncode(ex.Message) + "');location.href='indexPage.aspx';</script>");
                return -1;
            }
        }
    }
}
