/*
 * Decides whether the current visitor may edit or delete a post, or delete a comment, based on the
 * "Mode" query value ("edit", "remove" or "commentRemove"). Page_Load handles entries written by
 * logged-in users by comparing the stored user name with User.Identity.Name. Button1_Click handles
 * guest entries by checking the typed password with PasswordHash.Verify against the stored
 * password column. When an edit is allowed, the post code is put in Session["editPostCode"] before
 * redirecting, because postEditPage refuses to save without it. Deletions run here directly and
 * then send the browser back to the read or list page.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using System.Data.SqlClient;

namespace FinalProject.WebContent.editPass
{
    public partial class editPass : System.Web.UI.Page
    {
        /// <summary>
        /// There is no IsPostBack check, so this runs on every request, including the postbacks
        /// from Button1 and Button2, before their handlers run.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            string communityPage = Request.QueryString["Page"];
            string postCode = Request.QueryString["PostCode"];
            //스크립트가 옮겨 갈 주소에는 인코딩한 값을 넣는다
            string readPage = HttpUtility.JavaScriptStringEncode("/WebContent/Page/postReadPage.aspx?Page=" + HttpUtility.UrlEncode(communityPage) + "&PostCode=" + HttpUtility.UrlEncode(postCode));
            string mode = Request.QueryString["Mode"];
            // Comment deletion is chosen here; every other mode is treated as a post action in the
            // else branch.
            if (mode.Equals("commentRemove")) //댓글 삭제
            {
                string commentCode = Request.QueryString["CommentCode"];
                using SqlConnection conn = new SqlConnection();
                conn.ConnectionString = System.Web.Configuration.WebConfigurationManager.
                                                ConnectionStrings["connectionString"].ConnectionString;
                conn.Open();
                string strSel = "select * from comment where commentCode = @commentCode";
                SqlCommand cmdSel = new SqlCommand(strSel, conn);
                cmdSel.Parameters.AddWithValue("@commentCode", commentCode);
                cmdSel.ExecuteNonQuery();
                SqlDataReader reader = cmdSel.ExecuteReader();
                // A CommentCode with no matching row is rejected before any ownership check.
                if (!reader.Read()) //없는 댓글
                {
                    Response.Write("<script>alert('잘못된 접근입니다');location.href='" + readPage + "';</script>");
                    return;
                }
                // A commentAuth of "user" marks a comment written while logged in; ownership is
                // then decided by comparing commentUser with the current identity name.
                if (reader["commentAuth"].Equals("user")) //CODE 로그인유저
                {
                    // This writes an alert but does not return, so the name comparison below still
                    // runs.
                    if (!User.Identity.IsAuthenticated)
                    {
                        Response.Write("<script>alert('댓글 작성자만 댓글을 삭제할 수 있습니다');location.href='" + readPage + "';</script>");
                    }
                    if (reader["commentUser"].Equals(User.Identity.Name))
                    {
                        // The delete uses a second connection because the reader above still holds
                        // the first connection open.
                        try
                        {
                            using SqlConnection connRemove = new SqlConnection();
                            connRemove.ConnectionString = System.Web.Configuration.WebConfigurationManager.
                                                            ConnectionStrings["connectionString"].ConnectionString;
                            connRemove.Open();
                            string strRemove = "delete from comment where commentCode = @commentCode";
                            SqlCommand cmdRemove = new SqlCommand(strRemove, connRemove);
                            cmdRemove.Parameters.AddWithValue("@commentCode", commentCode);
                            cmdRemove.ExecuteNonQuery();
                            connRemove.Close();
                            // After deleting, the browser goes back to the same post's read page.
                            Response.Write("<script>alert('댓글이 성공적으로 삭제되었습니다');location.href='" + readPage + "';</script>");
                        }
                        catch (Exception ex)
                        {
                            Response.Write("<script>alert('" + HttpUtility.JavaScriptStringEncode(ex.Message) + "');location.href='../Page/indexPage.aspx';</script>");
                        }
                    }
                    else
                    {
                        Response.Write("<script>alert('댓글 작성자만 댓글을 삭제할 수 있습니다');location.href='" + readPage + "';</script>");
                    }
                }
                else if (reader["commentAuth"].Equals("guest")) // 비로그인 유저의 경우
                {
                    if (User.Identity.IsAuthenticated)
                    {
                        Response.Write("<script>alert('댓글 작성자만 댓글을 삭제할 수 있습니다');location.href='" + readPage + "';</script>");
                    }
                }
            }
            else
            {

                //비밀번호를 입력해 주세요 코드만 입력해 줬으니까 쿼리스트링에서 값을 가져온다
                try
                {
                    using SqlConnection conn = new SqlConnection();
                    conn.ConnectionString = System.Web.Configuration.WebConfigurationManager.
                                                    ConnectionStrings["connectionString"].ConnectionString;
                    conn.Open();

                    string strSel = "select * from communitypost where communityPostCode = @communityPostCode";
                    SqlCommand cmdSel = new SqlCommand(strSel, conn);
                    cmdSel.Parameters.AddWithValue("@communityPostCode", postCode);
                    cmdSel.ExecuteNonQuery();
                    SqlDataReader reader = cmdSel.ExecuteReader();
                    // The result of Read is not checked; if no post matches, reading the column
                    // throws and the outer catch shows the error.
                    reader.Read();

                    // A communityPostAuth of "user" means the post was written while logged in;
                    // only the account whose name equals communityPostUser may continue.
                    if (reader["communityPostAuth"].Equals("user")) //CODE 로그인유저
                    {
                        if (!User.Identity.IsAuthenticated)
                        {
                            Response.Write("<script>alert('게시글 작성자만 글을 수정 혹은 삭제할 수 있습니다');location.href='" + readPage + "';</script>");
                        }
                        if (reader["communityPostUser"].Equals(User.Identity.Name))
                        {
                            // The session key must be set before the redirect, since postEditPage
                            // compares it with the PostCode it receives.
                            if (mode.Equals("edit")) //수정 모드일경우 수정페이지로 리다이렉션
                            {
                                //수정 페이지가 확인하도록 수정이 허락된 글을 기억한다
                                Session["editPostCode"] = postCode;
                                Response.Redirect("/WebContent/Page/postEditPage.aspx?Page=" + Server.UrlEncode(communityPage) + "&PostCode=" + Server.UrlEncode(postCode));
                            }
                            else if (mode.Equals("remove"))
                            {
                                try
                                {
                                    using SqlConnection connRemove = new SqlConnection();
                                    connRemove.ConnectionString = System.Web.Configuration.WebConfigurationManager.
                                                                    ConnectionStrings["connectionString"].ConnectionString;
                                    connRemove.Open();
                                    // This runs on its own connection, because the reader from the
                                    // lookup is still open on conn.
                                    string strRemove = "delete from communitypost where communityPostCode = @communityPostCode";
                                    SqlCommand cmdRemove = new SqlCommand(strRemove, connRemove);
                                    cmdRemove.Parameters.AddWithValue("@communityPostCode", postCode);
                                    cmdRemove.ExecuteNonQuery();
                                    connRemove.Close();
                                    // After the post is deleted, the read page no longer has a
                                    // target, so the browser goes to the community's list instead.
                                    Response.Write("<script>alert('게시글이 성공적으로 삭제되었습니다');location.href='" + HttpUtility.JavaScriptStringEncode("/WebContent/Page/postListPage.aspx?Page=" + HttpUtility.UrlEncode(communityPage)) + "';</script>");
                                }
                                catch (Exception ex)
                                {
                                    Response.Write("<script>alert('" + HttpUtility.JavaScriptStringEncode(ex.Message) + "');location.href='../Page/indexPage.aspx';</script>");
                                }
                            }
                            else
                            {
                                // Reached when the owner matches but Mode is neither edit nor
                                // remove.
                                Response.Write("<script>alert('잘못된 접근입니다');location.href='" + readPage + "';</script>");
                            }
                        }
                        else
                        {
                            Response.Write("<script>alert('게시글 작성자만 글을 수정 혹은 삭제할 수 있습니다');location.href='" + readPage + "';</script>");
                        }
                    }
                    else if (reader["communityPostAuth"].Equals("guest")) // 비로그인 유저의 경우
                    {
                        if (User.Identity.IsAuthenticated)
                        {
                            Response.Write("<script>alert('게시글 작성자만 글을 수정 혹은 삭제할 수 있습니다');location.href='" + readPage + "';</script>");
                        }
                        conn.Close();
                        reader.Close();
                    }
                }
                catch (Exception ex)
                {
                    Response.Write("<script>alert('" + HttpUtility.JavaScriptStringEncode(ex.Message) + "');location.href='../Page/indexPage.aspx';</script>");
                }
            }
        }

        /// <summary>
        /// Handles the password form for guest-written entries. Page_Load has already run for this
        /// postback, so any messages it wrote come before the ones written here.
        /// </summary>
        protected void Button1_Click(object sender, EventArgs e)
        {
            string communityPage = Request.QueryString["Page"];
            string postCode = Request.QueryString["PostCode"];
            //스크립트가 옮겨 갈 주소에는 인코딩한 값을 넣는다
            string readPage = HttpUtility.JavaScriptStringEncode("/WebContent/Page/postReadPage.aspx?Page=" + HttpUtility.UrlEncode(communityPage) + "&PostCode=" + HttpUtility.UrlEncode(postCode));
            string mode = Request.QueryString["Mode"];
            // The typed password is read once here; the edit and comment branches read the text
            // box again directly, which gives the same value.
            string password = this.password.Text; //입력한 비밀번호
            // Edit mode grants permission only; the post itself changes later in postEditPage.
            if (mode.Equals("edit"))
            {
                try
                {
                    using SqlConnection conn = new SqlConnection();
                    conn.ConnectionString = System.Web.Configuration.WebConfigurationManager.
                                                    ConnectionStrings["connectionString"].ConnectionString;
                    conn.Open();

                    string strSel = "select * from communitypost where communityPostCode = @communityPostCode";
                    SqlCommand cmdSel = new SqlCommand(strSel, conn);
                    cmdSel.Parameters.AddWithValue("@communityPostCode", postCode);
                    cmdSel.ExecuteNonQuery();
                    SqlDataReader reader = cmdSel.ExecuteReader();
                    reader.Read();

                    // The typed text and the stored communityPostPassword value go to
                    // PasswordHash.Verify, and its result alone decides whether editing is
                    // allowed.
                    if (PasswordHash.Verify(this.password.Text, reader["communityPostPassword"]))
                    {
                        // Same handoff as in Page_Load: set the session key first, then redirect,
                        // so the edit page can confirm the permission.
                        Session["editPostCode"] = postCode;
                        Response.Redirect("/WebContent/Page/postEditPage.aspx?Page=" + Server.UrlEncode(communityPage) + "&PostCode=" + Server.UrlEncode(postCode));
                    }
                    else
                    {
                        Response.Write("<script>alert('비밀번호가 일치하지 않습니다');location.href='" + readPage + "';</script>");
                    }
                }
                catch (Exception ex)
                {
                    Response.Write("<script>alert('" + HttpUtility.JavaScriptStringEncode(ex.Message) + "');location.href='../Page/indexPage.aspx';</script>");
                }
            }
            else if (mode.Equals("remove"))
            {
                // Remove mode checks the password, then deletes the post in this same request.
                try
                {
                    using SqlConnection conn = new SqlConnection();
                    conn.ConnectionString = System.Web.Configuration.WebConfigurationManager.
                                                    ConnectionStrings["connectionString"].ConnectionString;
                    conn.Open();

                    string strSel = "select * from communitypost where communityPostCode = @communityPostCode";
                    SqlCommand cmdSel = new SqlCommand(strSel, conn);
                    cmdSel.Parameters.AddWithValue("@communityPostCode", postCode);
                    cmdSel.ExecuteNonQuery();
                    SqlDataReader reader = cmdSel.ExecuteReader();
                    reader.Read();

                    // The delete below opens a second connection because this reader is still open
                    // on conn.
                    if (PasswordHash.Verify(password, reader["communityPostPassword"]))
                    {
                        try
                        {
                            using SqlConnection connRemove = new SqlConnection();
                            connRemove.ConnectionString = System.Web.Configuration.WebConfigurationManager.
                                                            ConnectionStrings["connectionString"].ConnectionString;
                            connRemove.Open();
                            string strRemove = "delete from communitypost where communityPostCode = @communityPostCode";
                            SqlCommand cmdRemove = new SqlCommand(strRemove, connRemove);
                            cmdRemove.Parameters.AddWithValue("@communityPostCode", postCode);
                            cmdRemove.ExecuteNonQuery();
                            connRemove.Close();
                            // After deleting, the browser goes to the community list, because the
                            // post's read page no longer has anything to show.
                            Response.Write("<script>alert('게시글이 성공적으로 삭제되었습니다');location.href='" + HttpUtility.JavaScriptStringEncode("/WebContent/Page/postListPage.aspx?Page=" + HttpUtility.UrlEncode(communityPage)) + "';</script>");
                        }
                        catch (Exception ex)
                        {
                            Response.Write("<script>alert('" + HttpUtility.JavaScriptStringEncode(ex.Message) + "');location.href='../Page/indexPage.aspx';</script>");
                        }
                    }
                    else
                    {
                        Response.Write("<script>alert('비밀번호가 일치하지 않습니다');location.href='" + readPage + "';</script>");
                    }
                }
                catch (Exception ex)
                {
                    Response.Write("<script>alert('" + HttpUtility.JavaScriptStringEncode(ex.Message) + "');location.href='../Page/indexPage.aspx';</script>");
                }
            }
            else if (mode.Equals("commentRemove")) //댓글 삭제
            {
                // Comment deletion works like post removal, but it reads commentPassword from the
                // comment table, keyed by the CommentCode query value.
                try
                {
                    string commentCode = Request.QueryString["CommentCode"];

                    using SqlConnection conn = new SqlConnection();
                    conn.ConnectionString = System.Web.Configuration.WebConfigurationManager.
                                                    ConnectionStrings["connectionString"].ConnectionString;
                    conn.Open();

                    string strSel = "select * from comment where commentCode = @commentCode";
                    SqlCommand cmdSel = new SqlCommand(strSel, conn);
                    cmdSel.Parameters.AddWithValue("@commentCode", commentCode);
                    cmdSel.ExecuteNonQuery();
                    SqlDataReader reader = cmdSel.ExecuteReader();
                    reader.Read();

                    // The check uses the comment's own password column, not the password of the
                    // post the comment belongs to.
                    if (PasswordHash.Verify(this.password.Text, reader["commentPassword"]))
                    {
                        try
                        {
                            using SqlConnection connRemove = new SqlConnection();
                            connRemove.ConnectionString = System.Web.Configuration.WebConfigurationManager.
                                                            ConnectionStrings["connectionString"].ConnectionString;
                            connRemove.Open();
                            string strRemove = "delete from comment where commentCode = @commentCode";
                            SqlCommand cmdRemove = new SqlCommand(strRemove, connRemove);
                            cmdRemove.Parameters.AddWithValue("@commentCode", commentCode);
                            cmdRemove.ExecuteNonQuery();
                            connRemove.Close();
                            Response.Write("<script>alert('댓글이 성공적으로 삭제되었습니다');location.href='" + readPage + "';</script>");
                        }
                        catch (Exception ex)
                        {
                            Response.Write("<script>alert('" + HttpUtility.JavaScriptStringEncode(ex.Message) + "');location.href='../Page/indexPage.aspx';</script>");
                        }
                    }
                    else
                    {
                        Response.Write("<script>alert('비밀번호가 일치하지 않습니다');location.href='" + readPage + "';</script>");
                    }
                    // Closing here runs only if no exception was thrown above; the using
                    // declaration disposes the connection in any case.
                    conn.Close();
                }
                catch (Exception ex)
                {
                    Response.Write("<script>alert('" + HttpUtility.JavaScriptStringEncode(ex.Message) + "');location.href='../Page/indexPage.aspx';</script>");
                }

            }
            else
            {
                // Any other Mode, including one this page does not recognise, goes back to the
                // read page with a "wrong access" message.
                Response.Write("<script>alert('잘못된 접근입니다');location.href='" + readPage + "';</script>");
            }
        }

        /// <summary>
        /// Cancel sends the browser back to the post's read page through a script, using the same
        /// double encoding as the readPage strings.
        /// </summary>
        protected void Button2_Click(object sender, EventArgs e)
        {
            string communityPage = Request.QueryString["Page"];
            string postCode = Request.QueryString["PostCode"];
            Response.Write("<script>location.href='" + HttpUtility.JavaScriptStringEncode("/WebContent/Page/postReadPage.aspx?Page=" + HttpUtility.UrlEncode(communityPage) + "&PostCode=" + HttpUtility.UrlEncode(postCode)) + "';</script>");
        }
    }
}
