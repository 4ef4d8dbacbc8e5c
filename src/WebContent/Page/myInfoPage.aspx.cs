/*
 * Shows the signed-in user's profile along with that user's posts and comments. Page_Load loads
 * the [user] row for the identity name, fills the name labels, and points SqlDataSource1 and
 * SqlDataSource2 at queries filtered by that name. The three public get methods take a post or
 * comment code and return a community name or a post code through table joins. Button1_Click
 * deletes the account row and signs the user out, while anonymous visitors are signed out and sent
 * to indexPage.aspx.
 */
using System;
using System.Data.SqlClient;
using System.Web;
using System.Web.Configuration;
using System.Web.UI;

namespace FinalProject.WebContent.Page
{
    public partial class myInfoPage : System.Web.UI.Page
    {


        protected void Page_Load(object sender, EventArgs e)
        {
            if (User.Identity.IsAuthenticated)
            {
                try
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

                    // The result of Read is not checked; when no row exists, reading a column
                    // below throws, and the catch writes the alert script.
                    sqlDataReader.Read();

                    // Equals compares the two strings exactly, so "Alice" and "alice" count as
                    // different here even if the database matched them.
                    if (sqlDataReader["userID"].Equals(userID))
                    {
                        userName.Text = sqlDataReader["userName"].ToString();
                        this.userID.Text = userID; 

                        string sql_Post = "SELECT communityCode, communityPostCode, communityPostName, communityPostTime FROM communitypost WHERE communityPostUser = @userID";

                        // The parameters are cleared before one is added, so a postback does not
                        // add a second "userID" parameter to the data source.
                        SqlDataSource1.SelectCommand = sql_Post;
                        SqlDataSource1.SelectParameters.Clear();
                        SqlDataSource1.SelectParameters.Add("userID", userID);

                        string sql_Comment = "SELECT commentCode, comment FROM comment WHERE commentUser = @userID";

                        SqlDataSource2.SelectCommand = sql_Comment;
                        SqlDataSource2.SelectParameters.Clear();
                        SqlDataSource2.SelectParameters.Add("userID", userID);
                    }
                    else
                    {
                        System.Web.Security.FormsAuthentication.SignOut();
                        Response.Write("<script>alert('인증 정보를 불러오는 중 오류가 발생하였습니다. 메인 화면으로 이동합니다.');location.href='indexPage.aspx';</script>");
                    }

                    sqlDataReader.Close();

                    sqlConnection.Close();
                }
                catch (Exception ex)
                {
                    Response.Write("<script>alert('" + HttpUtility.JavaScriptStringEncode(ex.Message) + "');location.href='indexPage.aspx';</script>");
                }
            }
            else
            {
                System.Web.Security.FormsAuthentication.SignOut();
                Response.Write("<script>alert('인증 정보를 불러오는 중 오류가 발생하였습니다. 메인 화면으로 이동합니다.');location.href='indexPage.aspx';</script>");
            }
        }

        /// <summary>
        /// Joins communitypost to communitylist on communityCode and returns the community name of
        /// the first matching row; when no row matches, reading the column throws.
        /// </summary>
        public string getPostCommunityName(int communityPostCode)
        {
            using SqlConnection sqlConnection = new SqlConnection();
            sqlConnection.ConnectionString = WebConfigurationManager.ConnectionStrings["connectionString"].ConnectionString;
            sqlConnection.Open();

            string query = "Select * from communitypost, communitylist where communitypost.communityCode = communitylist.communityCode and communitypost.communityPostCode = @communityPostCode";

            SqlCommand sqlCommand = new SqlCommand(query, sqlConnection);

            sqlCommand.Parameters.AddWithValue("@communityPostCode", communityPostCode);

            sqlCommand.CommandType = System.Data.CommandType.Text;

            SqlDataReader sqlDataReader = sqlCommand.ExecuteReader();
            sqlDataReader.Read();
            return sqlDataReader["communityName"].ToString();
        }

        /// <summary>
        /// Follows comment to post to community through two joins and returns the community name
        /// for the given comment code.
        /// </summary>
        public string getCommentCommunityName(int commentCode)
        {
            using SqlConnection sqlConnection = new SqlConnection();
            sqlConnection.ConnectionString = WebConfigurationManager.ConnectionStrings["connectionString"].ConnectionString;
            sqlConnection.Open();

            string query = "Select * from comment, communitypost, communitylist where comment.commentPostCode = communitypost.communityPostCode and communitypost.communityCode = communitylist.communityCode and comment.commentCode = @commentCode";

            SqlCommand sqlCommand = new SqlCommand(query, sqlConnection);

            sqlCommand.Parameters.AddWithValue("@commentCode", commentCode);

            sqlCommand.CommandType = System.Data.CommandType.Text;

            SqlDataReader sqlDataReader = sqlCommand.ExecuteReader();
            sqlDataReader.Read();
            return sqlDataReader["communityName"].ToString();
        }

        /// <summary>
        /// Returns the post code of the given comment as a string; when no row matches, reading the
        /// column throws.
        /// </summary>
        public string getCommentPostCode(int commentCode)
        {
            using SqlConnection sqlConnection = new SqlConnection();
            sqlConnection.ConnectionString = WebConfigurationManager.ConnectionStrings["connectionString"].ConnectionString;
            sqlConnection.Open();

            string query = "Select * from comment where commentCode = @commentCode";

            SqlCommand sqlCommand = new SqlCommand(query, sqlConnection);

            sqlCommand.Parameters.AddWithValue("@commentCode", commentCode);

            sqlCommand.CommandType = System.Data.CommandType.Text;

            SqlDataReader sqlDataReader = sqlCommand.ExecuteReader();
            sqlDataReader.Read();

            return sqlDataReader["commentPostCode"].ToString();
        }

        /// <summary>
        /// Deletes only the [user] row that matches the identity name, and signs out and alerts
        /// only when exactly one row was removed.
        /// </summary>
        protected void Button1_Click(object sender, EventArgs e)
        {
            using SqlConnection sqlConnection = new SqlConnection();
            sqlConnection.ConnectionString = WebConfigurationManager.ConnectionStrings["connectionString"].ConnectionString;
            sqlConnection.Open();
            
            string query = "delete from [user] where userID = @userID";


            SqlCommand sqlCommand = new SqlCommand(query, sqlConnection);

            sqlCommand.Parameters.AddWithValue("@userID", User.Identity.Name);

            sqlCommand.CommandType = System.Data.CommandType.Text;

            if (sqlCommand.ExecuteNonQuery() == 1)
            {
                System.Web.Security.FormsAuthentication.SignOut();
                Response.Write("<script>alert('회원 탈퇴가 정상적으로 완료되었습니다.');location.href='indexPage.aspx';</script>");
            }

            sqlConnection.Close();
        }
    }
    
}
