/*
 * Loads an existing community post into the edit form, saves the user's edits back to the
 * database, and can park a draft in the session and restore it. On the first GET it looks up the
 * community named by the "Page" query value and adds it to the session's recent-view list. It then
 * fills the form from the post picked by "PostCode". Saving is allowed only when
 * Session["editPostCode"] equals that PostCode, a key editPass sets after an ownership or password
 * check, so this page must be reached through editPass. Every failure becomes an alert script that
 * sends the browser to indexPage.aspx.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using System.Data.SqlClient;

namespace FinalProject.WebContent.Page
{
    public partial class postEditPage : System.Web.UI.Page
    {
        /// <summary>
        /// Runs only on the first GET, not on button postbacks, so edits typed into the text boxes
        /// are not overwritten by the stored post. Each of the two lookups opens its own
        /// connection.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                string communityPage = Request.QueryString["Page"];
                string postCode = Request.QueryString["PostCode"];
                // A missing community name stops before any query, and the alert script does the
                // navigation in the browser.
                if (String.IsNullOrEmpty(communityPage))
                {
                    Response.Write("<script>alert('해당하는 커뮤니티를 찾을 수 없습니다.');location.href='indexPage.aspx';</script>");
                    return;
                }
                //커뮤니티 이름 출력
                try
                {
                    using SqlConnection conn = new SqlConnection();
                    conn.ConnectionString = System.Web.Configuration.WebConfigurationManager.
                                                    ConnectionStrings["connectionString"].ConnectionString;
                    conn.Open();
                    // The name is matched through a parameter, and only the first matching row is
                    // read.
                    string strSel = "Select * from communitylist where communityName = @communityName";
                    SqlCommand cmdSel = new SqlCommand(strSel, conn);
                    cmdSel.Parameters.AddWithValue("@communityName", communityPage);
                    cmdSel.CommandType = System.Data.CommandType.Text;
                    SqlDataReader reader = cmdSel.ExecuteReader();
                    if (reader.Read())
                    {
                        if (!IsPostBack)
                        {
                            // The recent-view list is created with one entry when absent;
                            // otherwise an entry is appended only if no existing entry has the
                            // same communityCode. For example, with codes 3 and 7 stored, visiting
                            // 7 leaves the list unchanged and visiting 9 appends 9.
                            if (Session["rv"] == null)
                            {
                                //리스트 초기화
                                List<RecentView> rvL = new List<RecentView>();
                                rvL.Add(new RecentView(Int32.Parse(reader["communityCode"].ToString()), reader["communityName"].ToString()));
                                Session["rv"] = rvL;
                            }
                            else
                            {
                                //리스트 업데이트
                                bool flag = true;
                                List<RecentView> rvL = ((List<RecentView>)Session["rv"]);
                                foreach (RecentView rv in rvL)
                                {
                                    // Any match clears the flag, and the loop keeps scanning the
                                    // rest of the list.
                                    if (Int32.Parse(reader["communityCode"].ToString()) == rv.communityCode) flag = false;
                                }
                                if (flag)
                                {
                                    rvL.Add(new RecentView(Int32.Parse(reader["communityCode"].ToString()), reader["communityName"].ToString()));
                                    Session["rv"] = rvL;
                                }
                            }
                        }
                        // The label shows the name as stored in the database, not the raw query
                        // value.
                        communityName.Text = reader["communityName"].ToString();
                    }
                    else
                    {
                        // Writing the script does not end the request, so the post lookup below
                        // still runs.
                        Response.Write("<script>alert('해당하는 커뮤니티를 찾을 수 없습니다.');location.href='indexPage.aspx';</script>");
                    }
                    reader.Close();
                    conn.Close();

                }
                catch (Exception ex)
                {
                    // The message is JavaScript-encoded so quotes in it cannot break the alert's
                    // string literal.
                    Response.Write("<script>alert('" + HttpUtility.JavaScriptStringEncode(ex.Message) + "');location.href='indexPage.aspx';</script>");
                }
                //초기화

                try
                {
                    using SqlConnection conn = new SqlConnection();
                    conn.ConnectionString = System.Web.Configuration.WebConfigurationManager.
                                                    ConnectionStrings["connectionString"].ConnectionString;
                    conn.Open();
                    string strSel = "Select * from communitypost where communityPostCode = @communityPostCode";
                    SqlCommand cmdSel = new SqlCommand(strSel, conn);

                    cmdSel.Parameters.AddWithValue("@communityPostCode", postCode);

                    cmdSel.CommandType = System.Data.CommandType.Text;
                    SqlDataReader reader = cmdSel.ExecuteReader();
                    // The result of Read is not checked; when no post matches, the column access
                    // below throws and the catch shows the error.
                    reader.Read();
                    user.Text = reader["communityPostUser"].ToString();
                    // Author name and password are shown but locked, because the UPDATE in
                    // writeBtn_Click changes only the title and content.
                    user.ReadOnly = true;
                    password.ReadOnly = true;
                    titleTB.Text = reader["communityPostName"].ToString();
                    contentTB.Text = reader["communityPostContent"].ToString();
                    // The shared submit button is relabelled so it reads as an edit rather than a
                    // new post.
                    writeBtn.Text = "수정";
                    reader.Close();
                    conn.Close();
                }
                catch (Exception ex)
                {
                    Response.Write("<script>alert('" + HttpUtility.JavaScriptStringEncode(ex.Message) + "');location.href='indexPage.aspx';</script>");
                }
            }
        }
        /// <summary>
        /// Stores the draft under Session["title"] and Session["content"], the same keys
        /// loadBtn_Click reads, replacing any earlier draft. If either field is empty, nothing is
        /// stored.
        /// </summary>
        protected void saveBtn_Click(object sender, EventArgs e) //게시글 임시 저장 버튼 클릭
        {
            string title = titleTB.Text;
            string content = contentTB.Text;
            if (string.IsNullOrEmpty(title) || string.IsNullOrEmpty(content))
            {
                Response.Write("<script>alert('제목이나 내용이 입력되지 않았습니다.');</script>");
            }
            else //세션을 통한 내용 저장
            {
                Session["title"] = title;
                Session["content"] = content;
                Response.Write("<script>alert('작성한 내용이 임시 저장 되었습니다.');</script>");
            }
        }

        /// <summary>
        /// Both draft keys must be present; one stored without the other counts as no draft.
        /// </summary>
        protected void loadBtn_Click(object sender, EventArgs e) //게시글 불러오기 버튼 클릭
        {
            //세션에 저장되어있는 것이 없을 때
            if ((Session["title"] == null) || (Session["content"] == null))
            {
                Response.Write("<script>alert('임시 저장된 내용이 없습니다.');</script>");
            }
            else //세션을 통한 내용 읽기
            {
                string tempTitle = Session["title"].ToString();
                string tempContent = Session["content"].ToString();

                titleTB.Text = tempTitle;
                contentTB.Text = tempContent;
                Response.Write("<script>alert('임시 저장한 내용을 성공적으로 불러왔습니다.');</script>");
            }
        }

        /// <summary>
        /// Returns to the community's post list, URL-encoding the name so spaces or '&amp;' cannot
        /// split the query.
        /// </summary>
        protected void cancelBtn_Click(object sender, EventArgs e)
        {
            string communityPage = Request.QueryString["Page"];
            Response.Redirect("~/WebContent/Page/postListPage.aspx?Page=" + Server.UrlEncode(communityPage));
        }

        /// <summary>
        /// This is the only method here that writes to the database. It checks the session
        /// permission first, then runs the UPDATE.
        /// </summary>
        protected void writeBtn_Click(object sender, EventArgs e)
        {
            string communityPage = Request.QueryString["Page"];
            string postCode = Request.QueryString["PostCode"];
            //작성자 확인이나 비밀번호 확인(editPass)을 거쳐 수정이 허락된 글만 고친다
            if (Session["editPostCode"] == null || !Session["editPostCode"].Equals(postCode))
            {
                // Each query value is URL-encoded, and the whole path is then JavaScript-encoded
                // so it sits safely inside the script's quoted string.
                Response.Write("<script>alert('게시글 작성자만 글을 수정 혹은 삭제할 수 있습니다');location.href='" + HttpUtility.JavaScriptStringEncode("postReadPage.aspx?Page=" + HttpUtility.UrlEncode(communityPage) + "&PostCode=" + HttpUtility.UrlEncode(postCode)) + "';</script>");
                return;
            }

            try
            {
                using SqlConnection conn = new SqlConnection();
                conn.ConnectionString = System.Web.Configuration.WebConfigurationManager.
                                                ConnectionStrings["connectionString"].ConnectionString;
                conn.Open();
                // Only the title and content change; the author and password columns keep their
                // values.
                string updateQuery = "UPDATE communitypost SET communityPostName=@communityPostName, communityPostContent=@communityPostContent where communityPostCode=@communityPostCode";
                SqlCommand cmdUpdate = new SqlCommand(updateQuery, conn);

                cmdUpdate.Parameters.AddWithValue("@communityPostName", titleTB.Text);
                cmdUpdate.Parameters.AddWithValue("@communityPostContent", contentTB.Text);
                cmdUpdate.Parameters.AddWithValue("@communityPostCode", postCode);

                // Success is reported only when exactly one row changed; if no row matches the
                // PostCode, no message is written at all.
                if (cmdUpdate.ExecuteNonQuery() == 1)
                {
                    Response.Write("<script>alert('게시글이 정상적으로 수정되었습니다.');location.href='" + HttpUtility.JavaScriptStringEncode("postListPage.aspx?Page=" + HttpUtility.UrlEncode(communityPage)) + "';</script>");
                }
            }
            catch (Exception ex)
            {
                // Database or configuration errors land here and send the user to the index page.
                Response.Write("<script>alert('" + HttpUtility.JavaScriptStringEncode(ex.Message) + "');location.href='indexPage.aspx';</script>");
            }
        }
    }
}
