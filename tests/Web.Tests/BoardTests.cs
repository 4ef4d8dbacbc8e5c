/*
 * Each user gets their own Browser, and all of them run against the one Site shared through the
 * xUnit "site" collection. Register asks for a verification mail, takes the code from the mail
 * pickup folder with MailedCode and submits the join form. Write posts through the write page and
 * recovers the new post's code from the community list; Read builds a read-page address. Every id,
 * title and password is made fresh with NewId, so tests can share one database. Stored scans the
 * database files to check that typed passwords are not kept as typed.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using Xunit;

namespace FinalProject.Tests
{
    /// <summary>The Web Forms community board, driven over HTTP as a browser would.</summary>
    [Collection("site")]
    public class BoardTests
    {
        /// <summary>
        /// The two communities that a search for "게시판" finds, in this order.
        /// </summary>
        const string Free = "자유게시판", Questions = "질문게시판";
        /// <summary>
        /// The running site, shared by every class in the "site" collection and passed in by xUnit.
        /// </summary>
        readonly Site site;

        public BoardTests(Site site)
        {
            this.site = site;
        }

        static string NewId()
        {
            // "u" and the first 10 hex digits of a new Guid, 11 characters in all, fresh on each
            // call so tests don't collide in the shared database.
            return "u" + Guid.NewGuid().ToString("N").Substring(0, 10);
        }

        /// <summary>The verification code in the mail written to the pickup folder for this address.</summary>
        static string MailedCode(string email)
        {
            // Single requires exactly one mail to this address, which holds because every address
            // is new; a second mail would make it throw.
            string mail = Directory.GetFiles("/tmp/FinalProject/mail").Select(File.ReadAllText).Single(m => m.Contains("To: " + email));
            // The body follows the first blank line and is base64 text decoded as UTF-8; the
            // separator and line ends are trimmed away first.
            string body = Encoding.UTF8.GetString(Convert.FromBase64String(mail.Substring(mail.IndexOf("\r\n\r\n")).Trim()));
            // The code is ten digits or capital letters right after a <br/>; no match yields an
            // empty string.
            return Regex.Match(body, "<br/>([0-9A-Z]{10})").Groups[1].Value;
        }

        /// <summary>Registers a new member through the mailed code, and logs in when asked.</summary>
        static string Register(Browser b, bool logIn)
        {
            string id = NewId(), email = id + "@example.org";
            b.Get("/WebContent/Authentication/Register.aspx");
            // Asks the site to mail a code to the new address; the alert confirms that it was
            // sent.
            b.Click("userEmailVerificationBtn", ("userEmail", email));
            Assert.Contains("메일을 보냈습니다.", b.Alerts);
            // The password is "pw" plus the id, so LogIn and later checks can rebuild it.
            b.Click("Button1", ("userID", id), ("userPW", "pw" + id), ("userName", "이름" + id), ("userGender", "F"),
                ("userEmail", email), ("userEmailVerification", MailedCode(email)));
            Assert.Contains("회원가입이 정상적으로 완료되었습니다.", b.Alerts);
            if (logIn)
                LogIn(b, id, "pw" + id);
            return id;
        }

        static void LogIn(Browser b, string id, string password)
        {
            b.Get("/WebContent/Authentication/Login.aspx");
            // No assertion here; callers check the page or the alerts that follow.
            b.Click("Button1", ("userID", id), ("userPW", password));
        }

        /// <summary>Writes a post on the write page and gives its code from the community's list.</summary>
        static string Write(Browser b, string community, string title, params (string, string)[] guest)
        {
            b.Get(Browser.Path("/WebContent/Page/postWritePage.aspx", ("Page", community)));
            // Guest name and password pairs, when given, are sent with the title and body; members
            // pass none.
            b.Click("writeBtn", guest.Concat(new[] { ("titleTB", title), ("contentTB", "본문 " + title) }).ToArray());
            Assert.Contains("게시글이 정상적으로 등록되었습니다.", b.Alerts);
            b.Get(Browser.Path("/WebContent/Page/postListPage.aspx", ("Page", community)));
            // The list row whose link text is exactly the title gives the post code from its <th>.
            // The title is escaped for the pattern, and the fresh id in it keeps the row unique.
            return Regex.Match(b.Html, "<th>(\\d+)</th><td><a[^>]*>" + Regex.Escape(title) + "</a>").Groups[1].Value;
        }

        /// <summary>Whether the board's database, or its write-ahead log, holds the text as it was typed.</summary>
        static bool Stored(string text)
        {
            byte[] typed = Encoding.UTF8.GetBytes(text);
            // Raw bytes of both the database and its -wal file are searched, so text written but
            // not yet moved into the main file is also found; absent files are skipped.
            return new[] { "board.db", "board.db-wal" }.Select(f => Path.Combine(Site.Root, "Web", "App_Data", f))
                .Any(f => File.Exists(f) && File.ReadAllBytes(f).AsSpan().IndexOf(typed) >= 0);
        }

        static string Read(string community, string post)
        {
            return Browser.Path("/WebContent/Page/postReadPage.aspx", ("Page", community), ("PostCode", post));
        }

        [Fact]
        public void RegisterWithTheMailedCodeThenLogInAndOut()
        {
            using (Browser b = new Browser(site))
            {
                string id = Register(b, true);
                // The password as typed appears in neither file.
                Assert.False(Stored("pw" + id));
                // The board's home page, where a login without ReturnUrl lands, and whose buttons post back there.
                Assert.EndsWith("/WebContent/Page/indexPage.aspx", b.Url);
                Assert.Contains("indexContent", b.Html);
                // A logged-in page shows the member's id.
                Assert.Contains(id, b.Html);
                b.Click("logout");
                Assert.Contains("성공적으로 로그아웃 하였습니다", b.Alerts);
                b.Get("/WebContent/Page/indexPage.aspx");
                // After logout a fresh load of the home page no longer shows the id and offers the
                // login link.
                Assert.DoesNotContain(id, b.Html);
                Assert.Contains("Login.aspx\">로그인</a>", b.Html);
            }
        }

        [Fact]
        public void RegisterRefusesAWrongCodeAndATakenId()
        {
            // Two browsers, so the second has its own session, in which no code has been
            // requested.
            using (Browser first = new Browser(site), b = new Browser(site))
            {
                string id = Register(first, false);
                b.Get("/WebContent/Authentication/Register.aspx");
                // Joining before asking for a code is refused with the session alert.
                b.Click("Button1", ("userID", id), ("userGender", "M"));
                Assert.Contains("세션이 만료되었거나 인증 요청을 하지 않았습니다.", b.Alerts);
                string email = "second" + id + "@example.org";
                b.Click("userEmailVerificationBtn", ("userEmail", email));
                b.Click("Button1", ("userID", id), ("userPW", "x"), ("userGender", "M"), ("userEmail", email), ("userEmailVerification", "WRONG"));
                Assert.Contains("인증 코드가 일치하지 않습니다.", b.Alerts);
                // The code holds for the address it was mailed to, and for one account.
                string code = MailedCode(email);
                b.Click("Button1", ("userID", NewId()), ("userPW", "x"), ("userGender", "M"), ("userEmail", "other" + email), ("userEmailVerification", code));
                Assert.Contains("인증 코드가 일치하지 않습니다.", b.Alerts);
                // A taken id is refused without using up the code, since the next click registers
                // with it.
                b.Click("Button1", ("userID", id), ("userPW", "x"), ("userGender", "M"), ("userEmail", email), ("userEmailVerification", code));
                Assert.Contains("이미 등록된 사용자입니다.", b.Alerts);
                b.Click("Button1", ("userID", NewId()), ("userPW", "x"), ("userGender", "M"), ("userEmail", email), ("userEmailVerification", code));
                Assert.Contains("회원가입이 정상적으로 완료되었습니다.", b.Alerts);
                // Once used, the code meets the same alert as if none had been requested.
                b.Click("Button1", ("userID", NewId()), ("userPW", "x"), ("userGender", "M"), ("userEmail", email), ("userEmailVerification", code));
                Assert.Contains("세션이 만료되었거나 인증 요청을 하지 않았습니다.", b.Alerts);
            }
        }

        [Fact]
        public void LogInRefusesEmptyFieldsAndAWrongPassword()
        {
            using (Browser b = new Browser(site))
            {
                string id = Register(b, false);
                b.Get("/WebContent/Authentication/Login.aspx");
                // Leaving the password out gives the empty-fields alert; a wrong one gives the
                // check alert, and the browser stays on Login.aspx.
                b.Click("Button1", ("userID", id));
                Assert.Contains("아이디와 비밀번호가 입력되지 않았습니다.", b.Alerts);
                b.Click("Button1", ("userID", id), ("userPW", "wrong"));
                Assert.Contains("아이디와 비밀번호를 확인해주세요.", b.Alerts);
                Assert.EndsWith("Login.aspx", b.Url);
            }
        }

        [Fact]
        public void SearchOpensACommunityFromTheResultsAndFromRecentViews()
        {
            using (Browser b = new Browser(site))
            {
                b.Get("/WebContent/Page/indexPage.aspx");
                b.Click("searchBtn", ("searchTB", "게시판"));
                Assert.Contains("communitySearchPage.aspx?Keyword=", b.Url);
                // Result links sit inside HTML-encoded script arguments ending in &quot;; each
                // community name is URL-decoded from the Page value.
                string[] found = Regex.Matches(b.Html, "postListPage.aspx\\?Page=([^&]*)&quot;").Select(m => HttpUtility.UrlDecode(m.Groups[1].Value)).ToArray();
                Assert.Equal(new[] { Free, Questions }, found);
                // The links post back through the page's script, which must be served.
                string script = WebUtility.HtmlDecode(Regex.Match(b.Html, "src=\"(/WebResource.axd[^\"]*)\"").Groups[1].Value);
                Assert.Contains("function WebForm_", new Browser(site).Get(script));
                Assert.Contains("<svg", new Browser(site).Get("/Imgs/layout-text-window-reverse.svg"));
                b.Get(Browser.Path("/WebContent/Page/postListPage.aspx", ("Page", found[1])));
                Assert.Equal(Questions, b.Text("communityName"));
                b.Get("/WebContent/Page/indexPage.aspx");
                // After a visit to Questions, the home page links to it by its URL-encoded name as
                // a recent view.
                string recent = Regex.Match(b.Html, "href=\"(/WebContent/Page/postListPage.aspx\\?Page=[^\"]*)\"").Groups[1].Value;
                Assert.Equal("/WebContent/Page/postListPage.aspx?Page=" + HttpUtility.UrlEncode(Questions), recent);
                b.Get(Browser.Path("/WebContent/Page/postListPage.aspx", ("Page", Questions)));
                Assert.Equal(Questions, b.Text("communityName"));
                b.Get(Browser.Path("/WebContent/Page/postListPage.aspx", ("Page", "없는게시판")));
                Assert.Contains("해당하는 커뮤니티를 찾을 수 없습니다.", b.Alerts);
                b.Get("/WebContent/Page/postListPage.aspx");
                // With no Page at all the same alert comes, and it is the only alert.
                Assert.Equal(new[] { "해당하는 커뮤니티를 찾을 수 없습니다." }, b.Alerts);
            }
        }

        [Fact]
        public void ReadingCountsViewsRecommendingCountsAndMembersAndGuestsComment()
        {
            using (Browser member = new Browser(site), guest = new Browser(site))
            {
                string id = Register(member, true);
                string post = Write(member, Free, "읽기 " + id);
                member.Get(Read(Free, post));
                // Every load of the read page counts, the writer's own included: 1, then 2.
                Assert.Equal("1", member.Text("viewCount"));
                Assert.Equal(id, member.Text("userID"));
                member.Get(Read(Free, post));
                Assert.Equal("2", member.Text("viewCount"));
                member.Click("recommand");
                Assert.Contains("추천하였습니다.", member.Alerts);
                // A reload shows the recommendation.
                member.Get(Read(Free, post));
                Assert.Equal("1", member.Text("recommandCount"));
                member.Click("commentSubmit", ("commentTB", "회원 댓글"));
                Assert.Contains("댓글이 정상적으로 등록되었습니다.", member.Alerts);
                guest.Get(Read(Free, post));
                // Guests give a name and a password with the comment; members give only the text.
                guest.Click("commentSubmit", ("commentUser", "손님"), ("commentPassword", "1234"), ("commentTB", "손님 댓글"));
                Assert.Contains("댓글이 정상적으로 등록되었습니다.", guest.Alerts);
                guest.Get(Read(Free, post));
                // Each comment renders its author span and then its text in a p-3 span; the author
                // is the member's id or the name the guest typed.
                Assert.Contains(">" + id + "</span><span class=\"p-3\">회원 댓글<", guest.Html);
                Assert.Contains(">손님</span><span class=\"p-3\">손님 댓글<", guest.Html);
            }
        }

        [Fact]
        public void GuestWritesWithTemporarySaveThenEditsAndDeletesThroughThePasswordPage()
        {
            using (Browser b = new Browser(site))
            {
                string title = "글 " + NewId();
                b.Get(Browser.Path("/WebContent/Page/postWritePage.aspx", ("Page", Questions)));
                b.Click("saveBtn", ("titleTB", title), ("contentTB", "임시 본문"));
                Assert.Contains("작성한 내용이 임시 저장 되었습니다.", b.Alerts);
                b.Get(Browser.Path("/WebContent/Page/postWritePage.aspx", ("Page", Questions)));
                // Loading the saved draft on a fresh write page fills the title back in.
                b.Click("loadBtn");
                Assert.Equal(title, b.Value("titleTB"));
                string password = "pw" + NewId();
                string post = Write(b, Questions, title, ("user", "손님"), ("password", password));
                // The guest password is not kept as typed.
                Assert.False(Stored(password));
                // The edit form saves only for whom the password page let through.
                using (Browser other = new Browser(site))
                {
                    other.Get(Browser.Path("/WebContent/Page/postEditPage.aspx", ("Page", Questions), ("PostCode", post)));
                    // A browser that never passed the password page cannot save an edit.
                    other.Click("writeBtn", ("titleTB", "남의 글"), ("contentTB", "남의 본문"));
                    Assert.Contains("게시글 작성자만 글을 수정 혹은 삭제할 수 있습니다", other.Alerts);
                }
                b.Get(Read(Questions, post));
                Assert.Equal(title, b.Text("title"));
                // Button2 leads to the password page for editing; Button3, below, leads to it for
                // deleting.
                b.Click("Button2");
                Assert.Contains("/WebContent/editPass/editPass.aspx", b.Url);
                b.Click("Button1", ("password", "wrong"));
                Assert.Contains("비밀번호가 일치하지 않습니다", b.Alerts);
                b.Click("Button1", ("password", password));
                // The right password opens the edit page with the post filled in.
                Assert.Contains("/WebContent/Page/postEditPage.aspx", b.Url);
                Assert.Equal(title, b.Value("titleTB"));
                b.Click("writeBtn", ("titleTB", title + " 수정"), ("contentTB", "고친 본문"));
                Assert.Contains("게시글이 정상적으로 수정되었습니다.", b.Alerts);
                // After the edit, the page's script sends the browser back to the Questions list.
                Assert.Contains("location.href='postListPage.aspx?Page=" + HttpUtility.UrlEncode(Questions) + "'", b.Html);
                b.Get(Read(Questions, post));
                Assert.Equal(title + " 수정", b.Text("title"));
                b.Click("Button3");
                b.Click("Button1", ("password", password));
                Assert.Contains("게시글이 성공적으로 삭제되었습니다", b.Alerts);
                b.Get(Browser.Path("/WebContent/Page/postListPage.aspx", ("Page", Questions)));
                // The deleted post's title is gone from the list.
                Assert.DoesNotContain(title, b.Html);
                // A deleted post's edit page says why in a script that runs: the message alone.
                b.Get(Browser.Path("/WebContent/Page/postEditPage.aspx", ("Page", Questions), ("PostCode", post)));
                Assert.Contains("Invalid attempt to read when no data is present.", b.Alerts);
                // No post goes into a community that is not there.
                b.Get(Browser.Path("/WebContent/Page/postWritePage.aspx", ("Page", "없는게시판")));
                b.Click("writeBtn", ("user", "손님"), ("password", password), ("titleTB", title), ("contentTB", "본문"));
                Assert.Contains("게시글을 작성 중에 오류가 발생하였습니다.", b.Alerts);
                // Only the error alert comes, not the success one.
                Assert.DoesNotContain("게시글이 정상적으로 등록되었습니다.", b.Alerts);
            }
        }

        [Fact]
        public void CommentsAreDeletedByTheirMemberOrWithTheGuestPassword()
        {
            using (Browser member = new Browser(site), guest = new Browser(site))
            {
                string id = Register(member, true);
                string post = Write(member, Free, "댓글 " + id);
                member.Get(Read(Free, post));
                member.Click("commentSubmit", ("commentTB", "지울 회원 댓글"));
                guest.Get(Read(Free, post));
                string password = "pw" + NewId();
                guest.Click("commentSubmit", ("commentUser", "손님"), ("commentPassword", password), ("commentTB", "지울 손님 댓글"));
                Assert.False(Stored(password));
                guest.Get(Read(Free, post));
                // Remove links come in page order: the member's comment first, then the guest's.
                string[] codes = Regex.Matches(guest.Html, "CommentCode=(\\d+)&amp;Mode=commentRemove").Select(m => m.Groups[1].Value).ToArray();
                string RemovePage(string code) => Browser.Path("/WebContent/editPass/editPass.aspx", ("Page", Free), ("PostCode", post), ("CommentCode", code), ("Mode", "commentRemove"));
                guest.Get(RemovePage(codes[0]));
                // A guest who opens the remove page of a member's comment is refused and sent back
                // to the read page.
                Assert.Contains("댓글 작성자만 댓글을 삭제할 수 있습니다", guest.Alerts);
                Assert.Contains("location.href='/WebContent/Page/postReadPage.aspx?Page=" + HttpUtility.UrlEncode(Free) + "&PostCode=" + post + "'", guest.Html);
                member.Get(RemovePage(codes[0]));
                // The member removes their own comment at once, with no password page.
                Assert.Contains("댓글이 성공적으로 삭제되었습니다", member.Alerts);
                guest.Get(RemovePage(codes[1]));
                // For a guest comment, the page asks for the password given with that comment.
                guest.Click("Button1", ("password", password));
                Assert.Contains("댓글이 성공적으로 삭제되었습니다", guest.Alerts);
                guest.Get(Read(Free, post));
                // Both comments contained "지울", so neither remains.
                Assert.DoesNotContain("지울", guest.Html);
            }
        }

        [Fact]
        public void MyInfoOpensAfterAPostICommentedOnWasDeleted()
        {
            using (Browser writer = new Browser(site), b = new Browser(site))
            {
                string title = "지울 글 " + NewId();
                // The post is a guest's, so the writer can delete it with its password.
                string post = Write(writer, Free, title, ("user", "손님"), ("password", "pw3"));
                string id = Register(b, true);
                b.Get(Read(Free, post));
                b.Click("commentSubmit", ("commentTB", "남은 댓글 " + id));
                writer.Get(Read(Free, post));
                writer.Click("Button3");
                writer.Click("Button1", ("password", "pw3"));
                Assert.Contains("게시글이 성공적으로 삭제되었습니다", writer.Alerts);
                b.Get("/WebContent/Page/myInfoPage.aspx");
                Assert.Equal("이름" + id, b.Text("userName"));
                // My info still opens, and no longer lists a comment whose post was deleted.
                Assert.DoesNotContain("남은 댓글 " + id, b.Html);
            }
        }

        [Fact]
        public void MyInfoShowsMyPostsAndCommentsAndWithdrawsTheAccount()
        {
            using (Browser b = new Browser(site))
            {
                string id = Register(b, true);
                string post = Write(b, Free, "내 글 " + id);
                b.Get(Read(Free, post));
                b.Click("commentSubmit", ("commentTB", "내 댓글 " + id));
                b.Get("/WebContent/Page/indexPage.aspx");
                b.Click("myinfo");
                Assert.EndsWith("/WebContent/Page/myInfoPage.aspx", b.Url);
                Assert.Equal("이름" + id, b.Text("userName"));
                Assert.Contains(">내 글 " + id + "</a>", b.Html);
                Assert.Contains(">내 댓글 " + id + "</a>", b.Html);
                // Links on my info page are relative to the page folder, with & encoded as &amp;
                // in the attribute.
                Assert.Contains("href=\"postReadPage.aspx?Page=" + System.Web.HttpUtility.UrlEncode(Free) + "&amp;PostCode=" + post + "\"", b.Html);
                // Button1 withdraws the account; logging in with it afterwards fails.
                b.Click("Button1");
                Assert.Contains("회원 탈퇴가 정상적으로 완료되었습니다.", b.Alerts);
                LogIn(b, id, "pw" + id);
                Assert.Contains("아이디와 비밀번호를 확인해주세요.", b.Alerts);
            }
        }
    }
}
