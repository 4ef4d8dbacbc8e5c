/*
 * Handles the sign-in form. When both boxes are filled, it looks up the row for the typed ID and
 * checks the typed password against that row's userPW value through
 * WebContent.PasswordHash.Verify. On a match it issues a persistent forms-authentication ticket
 * and redirects; every other outcome is shown as a browser alert written into the response.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data.SqlClient;
using System.Web.Configuration;

namespace FinalProject.Authentication
{
    public partial class Login : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        }

        protected void Button1_Click(object sender, EventArgs e)
        {
            //ID와 비밀번호를 저장
            string id = userID.Text;
            string pw = userPW.Text;
            //만약 ID나 비밀번호가 빈 값이라면 경고창 출력
            if (String.IsNullOrEmpty(id) || String.IsNullOrEmpty(pw))
            {
                // Checked before any connection is opened, so an empty box never reaches the
                // database.
                Response.Write("<script>alert('아이디와 비밀번호가 입력되지 않았습니다.');</script>");
            }
            else //두 값 다 채웠으면 DB에서 쿼리보냄
            {
                //DB 서버에 연결
                try
                {
                    using SqlConnection mConn = new SqlConnection();
                    mConn.ConnectionString = WebConfigurationManager.ConnectionStrings["connectionString"].ConnectionString;
                    mConn.Open();

                    //서버에 쿼리보내기
                    string sqlQuery = "Select * from [user] where userID = @userID";
                    SqlCommand mCmd = new SqlCommand(sqlQuery, mConn);
                    mCmd.Parameters.AddWithValue("@userID", id);
                    mCmd.CommandType = System.Data.CommandType.Text;

                    SqlDataReader mReader = mCmd.ExecuteReader();
                    // Read returns false when no row has this ID, and the && then skips the column
                    // read, so an unknown ID and a wrong password end in the same alert.
                    bool hasUser = mReader.Read();
                    //비밀번호가 일치하네요?
                    if (hasUser && WebContent.PasswordHash.Verify(pw, mReader["userPW"]))
                    {
                        //아이디/비밀번호가 일치하므로 해당 id 값을 가진 인증권한을 부여하고, 영구인증으로 로그인 성공
                        System.Web.Security.FormsAuthentication.RedirectFromLoginPage(id, true);
                    }
                    else //아이디가 틀리거나 비밀번호가 틀리거나
                    {
                        Response.Write("<script>alert('아이디와 비밀번호를 확인해주세요.');</script>");
                    }
                    mConn.Close();
                }
                catch (System.InvalidOperationException ex)
                {
                    // The message is JavaScript-string-encoded so quotes or line breaks in it
                    // cannot end the alert literal early.
                    Response.Write("<script>alert('" + HttpUtility.JavaScriptStringEncode(ex.Message) + "');</script>");
                }
            }
        }
    }
}
