/*
 * Runs member registration over two postbacks that share state through the session. The
 * verification button mails a random ten-character code and stores the code and the target address
 * in Session. The sign-up button accepts the form only if that code and address still match, a
 * gender is chosen and the ID is not already in [user]. A passing form is inserted with its
 * password run through WebContent.PasswordHash.Hash, and the code is then removed so it serves one
 * sign-up. Failures are reported as alert scripts written into the response.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data.SqlClient;
using System.Web.Configuration;
using System.Net.Mail;
using System.Data;
using System.Security.Cryptography;

namespace FinalProject.Authentication
{
    public partial class Register : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        }

        //회원가입 버튼
        protected void Button1_Click(object sender, EventArgs e)
        {
            //실패 상황시 false가 됨 true는 성공
            bool success = true;
            //각 필드가 들고 있는 값 가져와서
            string id = userID.Text;
            string pw = userPW.Text;
            string userNameText = userName.Text;
            string gender = userGender.SelectedValue;
            string email = userEmail.Text;
            string code = userEmailVerification.Text;

            //세션만료 등의 요인으로 전송되어있는 코드가 없다면
            if(Session["userMailVerification"] == null)
            {
                Response.Write("<script>alert('세션이 만료되었거나 인증 요청을 하지 않았습니다.');location.href='Register.aspx';</script>");
                success = false;
            }
            //기본 전송 코드, 입력된 코드 비교(코드는 그 코드를 받은 주소로만 쓸 수 있다)
            else if (!Session["userMailVerification"].ToString().Equals(code) || !email.Equals(Session["userMailAddress"]))
            {
                //다르면 오류 메시지를 출력해줌
                Response.Write("<script>alert('인증 코드가 일치하지 않습니다.');</script>");
                success = false;
            }
            //성별을 선택 안했으면
            if(gender.Equals("-1"))
            {
                //경고창
                Response.Write("<script>alert('성별을 선택해주세요.');</script>");
                // The gender check runs even after a code failure, so one submit can write two
                // alerts; success only gates the database work below.
                success = false;
            }
            //모든 값 만족하면
            if(success)
            {
                //중복value체크
                if(!IsDuplicated(id))
                {
                    //DB에 추가
                    try
                    {
                        using SqlConnection mConn = new SqlConnection();
                        mConn.ConnectionString = WebConfigurationManager.ConnectionStrings["connectionString"].ConnectionString;
                        mConn.Open();

                        //서버에 쿼리보내기
                        string sqlQuery = "Insert into [user] values(@userID, @userPW, @userName, @userGender, @userEmail)";
                        // The insert lists no column names, so the parameters must follow the
                        // column order of [user]: ID, hashed password, name, gender, email.
                        SqlCommand mCmd = new SqlCommand(sqlQuery, mConn);
                        mCmd.Parameters.AddWithValue("@userID", id);
                        mCmd.Parameters.AddWithValue("@userPW", WebContent.PasswordHash.Hash(pw));
                        mCmd.Parameters.AddWithValue("@userName", userNameText);
                        mCmd.Parameters.AddWithValue("@userGender", gender);
                        mCmd.Parameters.AddWithValue("@userEmail", email);
                        mCmd.CommandType = System.Data.CommandType.Text;

                        mCmd.ExecuteNonQuery();
                        mConn.Close();
                        //인증 코드는 한 번의 가입에만 쓴다
                        Session.Remove("userMailVerification");

                        // Written only after ExecuteNonQuery returns; a failing insert jumps to
                        // the catch and the code stays in the session for another try.
                        Response.Write("<script>alert('회원가입이 정상적으로 완료되었습니다.');location.href='./Login.aspx';</script>");
                    }
                    catch (Exception ex)
                    {
                        Response.Write("<script>alert('" + HttpUtility.JavaScriptStringEncode(ex.Message) + "');</script>");
                    }
                }
                else
                {
                    //이미 등록된 사용자 라는 경고 메시지
                    Response.Write("<script>alert('이미 등록된 사용자입니다.');</script>");
                    // Clears the form after a duplicate ID; the session code is kept, so the user
                    // can retry with another ID without requesting a new mail.
                    TBClear();
                }
            }
        }

        //인증요청
        protected void userEmailVerificationBtn_Click(object sender, EventArgs e)
        {
            //이메일을 보내주는 메시지 객체
            using MailMessage msg = new MailMessage();

            //보내는 주소는 프로젝트 소유자
            msg.From = new MailAddress("verify@community.example");
            //보낼 주소는 폼의 이메일
            msg.To.Add(userEmail.Text);
            //제목
            msg.Subject = "ASPCommunity 이메일 인증 메일입니다.";

            //코드 전송
            msg.Body = "다음 코드를 입력해주세요<br/>";
            string verificationStr = randomString();
            msg.Body += verificationStr;

            msg.SubjectEncoding = System.Text.Encoding.Default;
            msg.BodyEncoding = System.Text.Encoding.Default;
            // The body is HTML, which is why a <br/> separates the prompt from the code.
            msg.IsBodyHtml = true;

            //전송된 코드와 받는 주소가 Session에 저장, 이후이벤트에서 공유됨
            Session["userMailVerification"] = verificationStr;
            // Both values are stored before Send, so Button1_Click can compare them on a later
            // postback even if sending then fails; a new request overwrites the previous code and
            // address.
            Session["userMailAddress"] = userEmail.Text;

            //Server-Client SMTP 구현체
            using SmtpClient smtpClient = new SmtpClient("smtp.gmail.com");

            smtpClient.Port = 587;
            smtpClient.EnableSsl = true;
            smtpClient.UseDefaultCredentials = false;
            //web.config의 메일 설정(전송 방식, 픽업 폴더)을 따름
            System.Net.Configuration.SmtpSection mailSettings = (System.Net.Configuration.SmtpSection)WebConfigurationManager.GetSection("system.net/mailSettings/smtp");
            // Delivery method and pickup folder come from the system.net/mailSettings/smtp
            // section, so a configuration that names a pickup directory writes the message there
            // as a file instead of handing it to the host above.
            smtpClient.DeliveryMethod = mailSettings.DeliveryMethod;
            smtpClient.PickupDirectoryLocation = mailSettings.SpecifiedPickupDirectory.PickupDirectoryLocation;
            //구글 이메일 인증 프로토콜
            smtpClient.Credentials = new System.Net.NetworkCredential("verify@community.example", "YOUR_SMTP_PASSWORD");
            //전송!
            smtpClient.Send(msg);

            Response.Write("<script>alert('메일을 보냈습니다.');</script>");
        }

        /// <summary>
        /// Reports true when at least one [user] row has this ID; HasRows is tested without reading
        /// a row, and the connection is closed on both return paths.
        /// </summary>
        public bool IsDuplicated(string userID)
        {
            try
            {
                //아이디 중복 체크
                using SqlConnection mConn = new SqlConnection();
                mConn.ConnectionString = WebConfigurationManager.ConnectionStrings["connectionString"].ConnectionString;
                mConn.Open();

                //서버에 쿼리보내기
                string sqlQuery = "Select * from [user] where userID = @userID";
                SqlCommand mCmd = new SqlCommand(sqlQuery, mConn);
                mCmd.Parameters.AddWithValue("@userID", userID);
                mCmd.CommandType = System.Data.CommandType.Text;

                SqlDataReader mReader = mCmd.ExecuteReader();
                if(mReader.HasRows)
                {
                    mConn.Close();
                    return true;
                }
                mConn.Close();

                return false;
            }
            catch(Exception e)
            {
                Response.Write("<script>alert('" + HttpUtility.JavaScriptStringEncode(e.Message) + "');</script>");
                return false;
            }
        }

        //전송된 폼 초기화
        public void TBClear()
        {
            // Empties every text box and puts the gender list back on its first item; the session
            // code and address are left as they are.
            userID.Text = "";
            userPW.Text = "";
            userEmail.Text = "";
            userName.Text = "";
            userEmailVerification.Text = "";
            userGender.SelectedIndex = 0;
        }

        //10자리 랜덤 문자 생성하기
        public string randomString()
        {
            // Builds the code one character at a time: each round fills four bytes from the
            // cryptographic generator, reads them as an unsigned integer and takes it modulo the
            // alphabet length (36) as an index, so a value of 100 gives 100 % 36 = 28, the
            // character S.
            string result = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXTZ";
            int length = 10;
            string str = "";
            byte[] buffer = new byte[4];

            using (RandomNumberGenerator random = RandomNumberGenerator.Create())
            {
                for (int i = 0; i < length; i++)
                {
                    random.GetBytes(buffer);
                    int num = (int)(BitConverter.ToUInt32(buffer, 0) % (uint)result.Length);
                    str += result.Substring(num, 1);
                }
            }
            return str;
        }
    }
}
