/*
 * Fills the landing page's label with fixed introductory text on every load.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace FinalProject.Page
{
    public partial class indexPage : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // Label renders Text without encoding, so the <br/> tags become line breaks; each
            // following line appends to this first assignment.
            indexContent.Text = "<br/>이 곳에서는 여러 커뮤니티를 돌아다니며 원하는 커뮤니티에서 사람들과 소통하실 수 있습니다.<br/>";
            indexContent.Text += "<br/>당신이 원하는 정보, 이 곳에서 사람들과 소통하여 찾아가실 수 있기를 바랍니다.<br/>";
            indexContent.Text += "<br/>우측의 로그인 버튼을 이용하여 회원가입 후 로그인을 진행하신 다음<br/>";
            indexContent.Text += "<br/>상단의 검색창에 원하는 커뮤니티를 입력한 다음 검색하시면 됩니다.<br/>";
            indexContent.Text += "<br/><br/>";
            indexContent.Text += "<br/>서버프로그래밍 (61087_002) 기말 프로젝트<br/>";
            indexContent.Text += "<br/>dalvebex 컴퓨터공학과 17학번 quamefen<br/>";
        }
    }
}
