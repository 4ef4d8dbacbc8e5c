/*
 * Shows one community's posts. The Page query value is matched exactly against communitylist, and
 * the community is added once to the session's recently viewed list that the master page shows.
 * Its posts are read from communitypost into table rows whose links open postReadPage. A missing
 * or unknown name, or any exception, ends in an alert that sends the browser to indexPage, and
 * Button3 carries the same name on to the write page.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data.SqlClient;
using System.Web.Configuration;

namespace FinalProject.Page
{
    public partial class postListPage : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            String communityNameForQuery = Request.QueryString["Page"];
            // Checked before the database is touched; return stops the rest of the load so no
            // query runs for an empty name.
            if(String.IsNullOrEmpty(communityNameForQuery))
            {
                Response.Write("<script>alert('해당하는 커뮤니티를 찾을 수 없습니다.');location.href='indexPage.aspx';</script>");
                return;
            }
            //커뮤니티 리스트에서 넘어온 커뮤니티 이름을 DB로 쿼리!
            //쿼리 결과가 있는지 확인
            try
            {
                //커뮤니티 목록 DB 연결
                using SqlConnection mConn = new SqlConnection();
                mConn.ConnectionString = WebConfigurationManager.ConnectionStrings["connectionString"].ConnectionString;
                mConn.Open();

                //서버에 쿼리보내기
                string sqlQuery = "Select * from communitylist where communityName = @communityName";
                SqlCommand mCmd = new SqlCommand(sqlQuery, mConn);
                mCmd.Parameters.AddWithValue("@communityName", communityNameForQuery);
                mCmd.CommandType = System.Data.CommandType.Text;

                // When a row is found on a first (non-postback) request, its code and name are
                // added to the List in Session["rv"], creating it if absent. A code already
                // present is not added again, so visiting codes 3, 5, 3 leaves [3, 5] in
                // first-visit order, and the list has no size limit.
                SqlDataReader mReader = mCmd.ExecuteReader();

                //쿼리로 찾은 결과가 있으면
                if(mReader.Read())
                {
                    //최근 게시판 목록에 이 게시판을 넣어준다.
                    if(!IsPostBack)
                    {
                        //만약 세션이 비어있다면
                        if (Session["rv"] == null)
                        {
                            //이 게시판 정보를 넣어준 배열을 만든다.
                            List<WebContent.RecentView> tempList = new List<WebContent.RecentView>();
                            //담아준다.
                            tempList.Add(new WebContent.RecentView(int.Parse(mReader["communityCode"].ToString()), mReader["communityName"].ToString()));
                            //배열을 세션에 저장..!
                            Session["rv"] = tempList;
                        }
                        else //세션이 있다면
                        {
                            //이미 배열에 넣었는지 체크해주는 플래그
                            bool check = true;
                            //세션을 불러오고
                            List<WebContent.RecentView> tempList = (List<WebContent.RecentView>)Session["rv"];
                            //한번 돌면서 순회하다가
                            foreach (WebContent.RecentView temp in tempList)
                            {
                                //이미 있으면 check를 false로 변경
                                if (int.Parse(mReader["communityCode"].ToString()) == temp.communityCode) check = false;
                            }

                            //추가가 필요하다면
                            if (check)
                            {
                                //배열에 추가해준다.
                                tempList.Add(new WebContent.RecentView(int.Parse(mReader["communityCode"].ToString()), mReader["communityName"].ToString()));
                                //다시 세션에 저장!
                                Session["rv"] = tempList;
                            }
                        }
                    }
                    

                    //이제 게시글 목록을 불러와 준다...
                    using SqlConnection postConn = new SqlConnection();
                    // A second connection is used because mReader is still open on mConn, and the
                    // community row is read from it again below.
                    postConn.ConnectionString = WebConfigurationManager.ConnectionStrings["connectionString"].ConnectionString;
                    postConn.Open();

                    //커뮤니티 이름 출력
                    communityName.Text = Server.HtmlEncode(mReader["communityName"].ToString());
                    // The code is cast straight to int here and used as the key for the
                    // community's posts.
                    int communityCodeForQuery = (int)mReader["communityCode"];

                    //찾은 커뮤니티의 커뮤니티 코드
                    sqlQuery = "Select * from communitypost where communityCode = @communityCode";
                    SqlCommand postCmd = new SqlCommand(sqlQuery, postConn);
                    postCmd.Parameters.AddWithValue("@communityCode", communityCodeForQuery);
                    postCmd.CommandType = System.Data.CommandType.Text;

                    SqlDataReader postReader = postCmd.ExecuteReader();

                    //커뮤니티의 존재하는 게시글 수만큼
                    while(postReader.Read())
                    {
                        //한번 돌면서 각 게시글의 정보를 가져온다.
                        LinkButton linkButton = new LinkButton();
                        linkButton.Text = Server.HtmlEncode(postReader["communityPostName"].ToString());
                        // The link keeps the community name and adds the post's code, so
                        // postReadPage gets both as Page and PostCode.
                        linkButton.PostBackUrl = "postReadPage.aspx?Page=" + Server.UrlEncode(communityNameForQuery) + "&PostCode=" + postReader["communityPostCode"].ToString();

                        TableCell tablecl1 = new TableCell();
                        tablecl1.Controls.Add(linkButton);

                        TableRow tableRow = new TableRow();
                        // Columns in order are post code as a header cell, title link, author,
                        // time, view count and recommendation count; every value is HTML-encoded
                        // because TableCell text is rendered as markup.
                        tableRow.Cells.Add(new TableHeaderCell { Text = Server.HtmlEncode(postReader["communityPostCode"].ToString()) });
                        tableRow.Cells.Add(tablecl1);
                        tableRow.Cells.Add(new TableCell { Text = Server.HtmlEncode(postReader["communityPostUser"].ToString()) });
                        tableRow.Cells.Add(new TableCell { Text = Server.HtmlEncode(postReader["communityPostTime"].ToString()) });
                        tableRow.Cells.Add(new TableCell { Text = Server.HtmlEncode(postReader["communityPostView"].ToString()) });
                        tableRow.Cells.Add(new TableCell { Text = Server.HtmlEncode(postReader["communityPostRecommand"].ToString()) });

                        // Rows are rebuilt on every load, postbacks included, since dynamically
                        // added rows are not restored from view state.
                        communityPostList.Rows.Add(tableRow);
                    }

                    postReader.Close();
                    postConn.Close();
                }
                else //커뮤니티가 없으면 첫 페이지로 튕김
                {
                    // Reached when no communitylist row has exactly this name, for example a name
                    // changed by hand in the URL.
                    Response.Write("<script>alert('해당하는 커뮤니티를 찾을 수 없습니다.');location.href='indexPage.aspx';</script>");
                }

                mReader.Close();
                mConn.Close();
            }
            catch(Exception ex)
            {
                // Any exception, including one from the post query, shows its message and returns
                // to indexPage.
                Response.Write("<script>alert('" + HttpUtility.JavaScriptStringEncode(ex.Message) + "');location.href='indexPage.aspx';</script>");
            }
        }

        protected void Button3_Click(object sender, EventArgs e)
        {
            //글쓰기 페이지로 넘어가는 버튼 클릭시 글쓰기 페이지로 이전에 본 게시판이 쿼리스트링 되어 이동합니다.
            String communityNameForQuery = Request.QueryString["Page"];
            // Reads Page from the current URL again, so the write page receives the same community
            // name this list was opened with.
            Response.Redirect("~/WebContent/Page/postWritePage.aspx?Page=" + Server.UrlEncode(communityNameForQuery));
        }
    }
}
