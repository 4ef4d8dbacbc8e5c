/*
 * Renders one community post and its comments. Page_Load first checks that the Page query value
 * names an existing community and adds that community to the session recent-view list. It then
 * loads the post chosen by PostCode and builds one bordered row, with a remove button, for each of
 * the post's comments. The click handlers react to postbacks: one raises the recommendation count,
 * one inserts a comment, and the others redirect to the post list or to editPass with a Mode
 * value. Every database step opens its own connection from the "connectionString" setting. When a
 * step throws, it writes a script that alerts the exception message and sends the browser to
 * indexPage.aspx.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

using System.Data.SqlClient;
using System.Web.Configuration;


namespace FinalProject.Page
{
    public partial class postReadPage : System.Web.UI.Page
    {
        /// <summary>
        /// Runs on every request, postbacks included, and ASP.NET calls it before any button's
        /// click handler, so the three database blocks below always run first and the comment rows
        /// are rebuilt on each load.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            string queryPage = Request.QueryString["Page"];
            // An absent or empty Page value writes the "community not found" script and returns,
            // so the post, comment and recent-view steps are all skipped.
            if (String.IsNullOrEmpty(queryPage))
            {
                Response.Write("<script>alert('해당하는 커뮤니티를 찾을 수 없습니다.');location.href='indexPage.aspx';</script>");
                return;
            }

            try
            {
                using SqlConnection sqlConnection = new SqlConnection();
                sqlConnection.ConnectionString = WebConfigurationManager.ConnectionStrings["connectionString"].ConnectionString;
                sqlConnection.Open();

               // The community is matched by its name, so the Page value serves both as the lookup
               // key and as the text shown in the header.
               string query = "Select * from communitylist where communityName = @communityName";

                SqlCommand sqlCommand = new SqlCommand(query, sqlConnection);

               sqlCommand.Parameters.AddWithValue("@communityName", queryPage);

                sqlCommand.CommandType = System.Data.CommandType.Text;

                // The reader is closed explicitly further down, and the using declaration disposes
                // the connection when the try block ends.
                SqlDataReader sqlDataReader = sqlCommand.ExecuteReader();

                if (sqlDataReader.Read())
                {
                    // Only the first GET touches the recent-view list, so postbacks from the
                    // recommend or comment buttons neither add nor reorder entries.
                    if (!IsPostBack)
                    {
                        // Session key "rv" holds a List<RecentView>; the first community viewed in
                        // a session creates the list with that single entry.
                        if (Session["rv"] == null)
                        {
                            List<FinalProject.WebContent.RecentView> RecentViewList = new List<FinalProject.WebContent.RecentView>();
                            RecentViewList.Add(new FinalProject.WebContent.RecentView(int.Parse(sqlDataReader["communityCode"].ToString()), sqlDataReader["communityName"].ToString()));
                            Session["rv"] = RecentViewList;
                        }
                        else
                        {
                            // chk stays true unless an existing entry has the same communityCode,
                            // so each community appears once, in first-visit order; visiting codes
                            // 3, 5 and 3 leaves the list as [3, 5].
                            bool chk = true;

                            List<FinalProject.WebContent.RecentView> RecentViewList = (List<FinalProject.WebContent.RecentView>)Session["rv"];

                            foreach (FinalProject.WebContent.RecentView recentView in RecentViewList)
                            {
                                if (int.Parse(sqlDataReader["communityCode"].ToString()) == recentView.communityCode)
                                    chk = false;
                            }

                            if (chk)
                            {
                                RecentViewList.Add(new FinalProject.WebContent.RecentView(int.Parse(sqlDataReader["communityCode"].ToString()), sqlDataReader["communityName"].ToString()));
                                // The list taken from the session is changed in place and then
                                // stored back under the same key.
                                Session["rv"] = RecentViewList;
                            }

                        }
                    }


                    // HtmlEncode keeps any markup stored in the community name from being rendered
                    // as HTML in the label.
                    communityName.Text = HttpUtility.HtmlEncode(sqlDataReader["communityName"].ToString());

                }
                else
                {
                    // A missing community only writes the alert script; execution continues into
                    // the post and comment blocks below.
                    Response.Write("<script>alert('해당하는 커뮤니티를 찾을 수 없습니다.');location.href='indexPage.aspx';</script>");
                }

                sqlDataReader.Close();

               sqlConnection.Close();
            }
            catch (Exception ex)
            {
                // JavaScriptStringEncode escapes the exception message so that quotes inside it
                // cannot end the alert's string literal.
                Response.Write("<script>alert('" + HttpUtility.JavaScriptStringEncode(ex.Message) + "');location.href='indexPage.aspx';</script>");
            }

            try
            {
                // PostCode is read again in each block and passed as a parameter that the database
                // compares with communityPostCode.
                string queryPostCode = Request.QueryString["PostCode"];
                using SqlConnection sqlConnection = new SqlConnection();
                sqlConnection.ConnectionString = WebConfigurationManager.ConnectionStrings["connectionString"].ConnectionString;
                sqlConnection.Open();

                string query = "Select * from communitypost where communityPostCode = @communityPostCode";

                SqlCommand sqlCommand = new SqlCommand(query, sqlConnection);

               sqlCommand.Parameters.AddWithValue("@communityPostCode", queryPostCode);

                sqlCommand.CommandType = System.Data.CommandType.Text;

                SqlDataReader sqlDataReader = sqlCommand.ExecuteReader();
                if (sqlDataReader.Read())
                {
                    // Every text field of the post is HTML-encoded before it goes into its label.
                    title.Text = HttpUtility.HtmlEncode(sqlDataReader["communityPostName"].ToString());
                    userID.Text = HttpUtility.HtmlEncode(sqlDataReader["communityPostUser"].ToString());
                    // 게시글을 연 요청만 조회수를 올린다(추천, 댓글 등의 포스트백은 세지 않는다)
                    viewCount.Text = (int.Parse(sqlDataReader["communityPostView"].ToString()) + (IsPostBack ? 0 : 1)).ToString();
                    // The recommendation count is shown as stored; recommand_Click reads this
                    // column with an int cast.
                    recommandCount.Text = sqlDataReader["communityPostRecommand"].ToString();
                    postTime.Text = HttpUtility.HtmlEncode(sqlDataReader["communityPostTime"].ToString());
                    content.Text = HttpUtility.HtmlEncode(sqlDataReader["communityPostContent"].ToString());

                    // The stored count is raised in viewCountIncrease from a fresh read, so the
                    // label already shows the new value; a stored 41 is shown as 42 and the row
                    // becomes 42.
                    if (!IsPostBack)
                        viewCountIncrease(queryPostCode);
                }
                else
                {
                    // A PostCode with no matching row gets the same "community not found" alert
                    // and redirect as a missing community.
                    Response.Write("<script>alert('해당하는 커뮤니티를 찾을 수 없습니다.');location.href='indexPage.aspx';</script>");
                }

                sqlDataReader.Close();

                sqlConnection.Close();
            }
            catch (Exception ex)
            {
                Response.Write("<script>alert('" + HttpUtility.JavaScriptStringEncode(ex.Message) + "');location.href='indexPage.aspx';</script>");
            }



            // Signed-in users get their identity name in the comment name box, and both the name
            // and password boxes become read-only; commentSubmit_Click then stores no password for
            // them.
            if (User.Identity.IsAuthenticated)
            {
                commentUser.Text = User.Identity.Name;
                commentUser.ReadOnly = true;
                commentPassword.ReadOnly = true;
            }

            try
            {
                string queryPostCode = Request.QueryString["PostCode"];
                using SqlConnection sqlConnection = new SqlConnection();
                sqlConnection.ConnectionString = WebConfigurationManager.ConnectionStrings["connectionString"].ConnectionString;
                sqlConnection.Open();

                // Comments come back in whatever order the database returns, because the query has
                // no ORDER BY.
                string query = "Select * from comment where commentPostCode = @commentPostCode";

                SqlCommand sqlCommand = new SqlCommand(query, sqlConnection);

                sqlCommand.Parameters.AddWithValue("@commentPostCode", queryPostCode);

               sqlCommand.CommandType = System.Data.CommandType.Text;


                SqlDataReader sqlDataReader = sqlCommand.ExecuteReader();

                // Each comment becomes a new div holding a user label, a text label and an X
                // button, and these controls are created again on every load.
                while (sqlDataReader.Read())
                {

                    HtmlGenericControl div = new HtmlGenericControl("div");

                    div.Attributes.Add("class", "mt-2 mb-2 pt-2 pb-2");
                    div.Style.Add("border-top-style", "solid");
                    div.Style.Add("border-bottom-style", "solid");
                    div.Style.Add("border-width", "1px");
                    div.Style.Add("width", "100%");

                    string COMMENT_USER = sqlDataReader["commentUser"].ToString();
                    string COMMENT = sqlDataReader["comment"].ToString();
                    
                    Label labelUser = new Label();

                    // The user name and comment text are HTML-encoded before they are placed in
                    // the labels.
                    labelUser.Text = HttpUtility.HtmlEncode(COMMENT_USER);
                    labelUser.Width = 200;
                    labelUser.CssClass = "p-3";

                    Label labelComment = new Label();

                    labelComment.Text = HttpUtility.HtmlEncode(COMMENT);
                    labelComment.CssClass = "p-3";

                    Button commentRemoveBtn = new Button();

                    commentRemoveBtn.Text = "X";
                    commentRemoveBtn.CssClass = "btn btn-danger";
                    commentRemoveBtn.Style.Add("float", "right");
                    // The X button posts to editPass with Mode=commentRemove and the comment's
                    // code, and carries Page and PostCode along; queryPage cannot be empty here
                    // because of the check at the top.
                    commentRemoveBtn.PostBackUrl = "~/WebContent/editPass/editPass.aspx?Page=" + Server.UrlEncode(queryPage) + "&PostCode=" + Server.UrlEncode(queryPostCode) + "&CommentCode=" + sqlDataReader["commentCode"] + "&Mode=commentRemove";

                    div.Controls.Add(labelUser);
                    div.Controls.Add(labelComment);
                    div.Controls.Add(commentRemoveBtn);
                    DIVPlaceHolder.Controls.Add(div);
                }

                sqlDataReader.Close();

                sqlConnection.Close();
            }
            catch (Exception ex)
            {
                Response.Write("<script>alert('" + HttpUtility.JavaScriptStringEncode(ex.Message) + "');location.href='indexPage.aspx';</script>");
            }
        }

        /// <summary>
        /// Reads the post's current recommendation count on one connection, then writes that count
        /// plus one on a second connection.
        /// </summary>
        protected void recommand_Click(object sender, EventArgs e)
        {
            string queryPage = Request.QueryString["Page"];
            string queryPostCode = Request.QueryString["PostCode"];
            // Stays 0 when no row matches PostCode, so the update step then writes 1; a stored 7
            // becomes 8.
            int recommandCnt = 0;

            try
            {
                using SqlConnection sqlConnection = new SqlConnection();
                sqlConnection.ConnectionString = WebConfigurationManager.ConnectionStrings["connectionString"].ConnectionString;
                sqlConnection.Open();

                string query = "Select * from communitypost where communityPostCode = @communityPostCode";

                SqlCommand sqlCommand = new SqlCommand(query, sqlConnection);

                sqlCommand.Parameters.AddWithValue("@communityPostCode", queryPostCode);

                sqlCommand.CommandType = System.Data.CommandType.Text;

                SqlDataReader sqlDataReader = sqlCommand.ExecuteReader();
                if (sqlDataReader.Read())
                {
                    // The direct (int) cast requires an int value; a NULL in the column throws,
                    // and the catch writes its alert.
                    recommandCnt = (int)sqlDataReader["communityPostRecommand"];
                }

                sqlDataReader.Close();

                sqlConnection.Close();
            }
            catch (Exception ex)
            {
                Response.Write("<script>alert('" + HttpUtility.JavaScriptStringEncode(ex.Message) + "');location.href='indexPage.aspx';</script>");
            }



            try
            {
                using SqlConnection sqlConnection = new SqlConnection();
                sqlConnection.ConnectionString = WebConfigurationManager.ConnectionStrings["connectionString"].ConnectionString;
                sqlConnection.Open();

                string query = "update communitypost set communityPostRecommand = @recommandCount where communityPostCode = @communityPostCode";

                SqlCommand sqlCommand = new SqlCommand(query, sqlConnection);

                sqlCommand.Parameters.AddWithValue("@recommandCount", recommandCnt + 1);
                sqlCommand.Parameters.AddWithValue("@communityPostCode", queryPostCode);
                

                sqlCommand.CommandType = System.Data.CommandType.Text;

                // Only when exactly one row was updated does the page alert and reload itself with
                // the same Page and PostCode; the URL is encoded first and then JavaScript-encoded
                // so it is valid in both places.
                if (sqlCommand.ExecuteNonQuery() == 1)
                {
                    Response.Write("<script>alert('추천하였습니다.');location.href='" + HttpUtility.JavaScriptStringEncode("postReadPage.aspx?Page=" + HttpUtility.UrlEncode(queryPage) + "&PostCode=" + HttpUtility.UrlEncode(queryPostCode)) + "';</script>");
                }

                sqlConnection.Close();
            }
            catch (Exception ex)
            {
                Response.Write("<script>alert('" + HttpUtility.JavaScriptStringEncode(ex.Message) + "');location.href='indexPage.aspx';</script>");
            }
        }

        /// <summary>
        /// Uses the same read-then-write pattern as recommand_Click, applied to communityPostView
        /// for the given PostCode; Page_Load calls it only on non-postback requests.
        /// </summary>
        public void viewCountIncrease(string PostCode)
        {
            int viewCnt = 0;

            try
            {
                using SqlConnection sqlConnection = new SqlConnection();
                sqlConnection.ConnectionString = WebConfigurationManager.ConnectionStrings["connectionString"].ConnectionString;
                sqlConnection.Open();

                string query = "Select * from communitypost where communityPostCode = @communityPostCode";

                SqlCommand sqlCommand = new SqlCommand(query, sqlConnection);

                sqlCommand.Parameters.AddWithValue("@communityPostCode", PostCode);

                sqlCommand.CommandType = System.Data.CommandType.Text;

                SqlDataReader sqlDataReader = sqlCommand.ExecuteReader();
                if (sqlDataReader.Read())
                {
                    // Like the recommendation read, this needs an int; viewCnt stays 0 when no row
                    // matches.
                    viewCnt = (int)sqlDataReader["communityPostView"];
                }

                sqlDataReader.Close();

                sqlConnection.Close();
            }
            catch (Exception ex)
            {
                Response.Write("<script>alert('" + HttpUtility.JavaScriptStringEncode(ex.Message) + "');location.href='indexPage.aspx';</script>");
            }



            try
            {
                using SqlConnection sqlConnection = new SqlConnection();
                sqlConnection.ConnectionString = WebConfigurationManager.ConnectionStrings["connectionString"].ConnectionString;
                sqlConnection.Open();

                string query = "update communitypost set communityPostView = @communityPostView where communityPostCode = @communityPostCode";

                SqlCommand sqlCommand = new SqlCommand(query, sqlConnection);

                sqlCommand.Parameters.AddWithValue("@communityPostView", viewCnt + 1);
                sqlCommand.Parameters.AddWithValue("@communityPostCode", PostCode);


                sqlCommand.CommandType = System.Data.CommandType.Text;

                // The number of affected rows is not checked, so no message is shown whether or
                // not the view count was updated.
                sqlCommand.ExecuteNonQuery();

                sqlConnection.Close();
            }
            catch (Exception ex)
            {
                Response.Write("<script>alert('" + HttpUtility.JavaScriptStringEncode(ex.Message) + "');location.href='indexPage.aspx';</script>");
            }
        }

        /// <summary>
        /// Sends the browser to the post list of the current community, with Page URL-encoded into
        /// the query string.
        /// </summary>
        protected void Button1_Click(object sender, EventArgs e)
        {
            string queryPage = Request.QueryString["Page"];
            if (String.IsNullOrEmpty(queryPage))
            {
                Response.Write("<script>alert('해당하는 커뮤니티를 찾을 수 없습니다.');location.href='indexPage.aspx';</script>");
            }

            Response.Redirect("/WebContent/Page/postListPage.aspx?Page=" + Server.UrlEncode(queryPage));
        }


        /// <summary>
        /// A command handler shared by several buttons that acts only on CommandName "erPass".
        /// CommandArgument "edit" or "remove" chooses the Mode sent to editPass, and any other
        /// argument does nothing.
        /// </summary>
        protected void erPass(object sender, CommandEventArgs e)
        {
            if(e.CommandName == "erPass")
            {
                string queryPage = Request.QueryString["Page"];
                string queryPostCode = Request.QueryString["PostCode"];

                if (e.CommandArgument.Equals("edit"))
                {
                    Response.Redirect("/WebContent/editPass/editPass.aspx?Page=" + Server.UrlEncode(queryPage) + "&PostCode=" + Server.UrlEncode(queryPostCode) + "&Mode=edit");
                }
                else if(e.CommandArgument.Equals("remove"))
                {
                    Response.Redirect("/WebContent/editPass/editPass.aspx?Page=" + Server.UrlEncode(queryPage) + "&PostCode=" + Server.UrlEncode(queryPostCode) + "&Mode=remove");
                }
            }
        }

        /// <summary>
        /// Inserts one comment row for PostCode from the three text boxes, then reloads this page
        /// when the insert succeeds.
        /// </summary>
        protected void commentSubmit_Click(object sender, EventArgs e)
        {
            string commentUser_ = commentUser.Text;
            string commentPassword_ = commentPassword.Text;
            string commentTB_ = commentTB.Text;
            string postCode = Request.QueryString["PostCode"];

            try
            {
                using SqlConnection sqlConnection = new SqlConnection();

                sqlConnection.ConnectionString = WebConfigurationManager.ConnectionStrings["connectionString"].ConnectionString;

                sqlConnection.Open();

               string query = "insert into comment (commentUser, commentPassword, comment, commentAuth, commentPostCode) values (@commentUser, @commentPassword, @comment, @commentAuth, @commentPostCode)";

                SqlCommand sqlCommand = new SqlCommand(query, sqlConnection);

               sqlCommand.Parameters.AddWithValue("@commentUser", commentUser_);

               sqlCommand.Parameters.AddWithValue("@comment", commentTB_);

               sqlCommand.Parameters.AddWithValue("@commentPostCode", postCode);

               // Signed-in users store an empty password with auth "user", while guests store
               // PasswordHash.Hash of the typed password with auth "guest".
               if (User.Identity.IsAuthenticated)
               {
                   sqlCommand.Parameters.AddWithValue("@commentPassword", "");

                   sqlCommand.Parameters.AddWithValue("@commentAuth", "user");
               }
               else
               {
                   sqlCommand.Parameters.AddWithValue("@commentPassword", WebContent.PasswordHash.Hash(commentPassword_));

                    sqlCommand.Parameters.AddWithValue("@commentAuth", "guest");
                }

               sqlCommand.CommandType = System.Data.CommandType.Text;

               //성공적으로 삽입 시 return 1
               if (sqlCommand.ExecuteNonQuery() == 1)
               {
                    // The reload URL uses the same two-step encoding as the recommend handler, so
                    // the new comment appears on the next load.
                    Response.Write("<script>alert('댓글이 정상적으로 등록되었습니다.');location.href='" + HttpUtility.JavaScriptStringEncode("postReadPage.aspx?Page=" + HttpUtility.UrlEncode(Request.QueryString["Page"]) + "&PostCode=" + HttpUtility.UrlEncode(Request.QueryString["PostCode"])) + "';</script>");
                }
               
               sqlConnection.Close();

            }
            catch (Exception ex)
            {
                Response.Write("<script>alert('" + HttpUtility.JavaScriptStringEncode(ex.Message) + "');location.href='indexPage.aspx';</script>");
            }
            
        }
    }
}
