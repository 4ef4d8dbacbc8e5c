/*
 * Drives the marketplace site end to end over HTTP, through Browser objects bound to the shared
 * Site fixture. The tests sign users up, post ads with a small picture upload, and then check page
 * contents, redirects and the image files written under Site.Root. SignUpAndLogIn, AdminLogIn and
 * PostAd each assert that their step worked, so a test can build on them in sequence. User names
 * carry a fresh random suffix so tests sharing the site do not collide, while the admin account is
 * reused. Checks on what one account may do to another's data use a second Browser logged in as a
 * different user.
 */
using System;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;
using Xunit;

namespace FinalProject.Tests
{
    /// <summary>The MVC marketplace, driven over HTTP as a browser would.</summary>
    [Collection("site")]
    public class MarketTests
    {
        /// <summary>
        /// Two tests compare the uploaded file byte for byte with this array, so the site must
        /// store an upload unchanged.
        /// </summary>
        static readonly byte[] Picture = { 0xFF, 0xD8, 0xFF, 0xE0, 1, 2, 3, 4 };
        /// <summary>
        /// xUnit supplies this through the "site" collection, so every test in the collection
        /// shares one Site instance.
        /// </summary>
        readonly Site site;

        public MarketTests(Site site)
        {
            this.site = site;
        }

        /// <summary>Signs a new user up and logs in.</summary>
        static string SignUpAndLogIn(Browser b)
        {
            // "m" plus the first 10 hex digits of a GUID gives an 11-character name that is new on
            // each call, so sign-up is never refused as taken.
            string name = "m" + Guid.NewGuid().ToString("N").Substring(0, 10);
            b.Post("/Home/SignUp", new[] { ("UserName", name), ("Password", "pw"), ("FirstName", "Kim"), ("LastName", "Lee"),
                ("MobileNo", "010"), ("BirthDay", "2000-01-01"), ("Gender", "F"), ("Status", "user") });
            // A successful sign-up redirects to the login page, and an ordinary user's login lands
            // on /User.
            Assert.EndsWith("/Home/LogIn", b.Url);
            b.Post("/Home/LogIn", new[] { ("UserName", name), ("Password", "pw") });
            Assert.EndsWith("/User", b.Url);
            return name;
        }

        /// <summary>Logs in to the administration account; where the database already has it, its sign-up is refused and the login is the same.</summary>
        static void AdminLogIn(Browser b)
        {
            // The result is not checked: once the admin account exists, this sign-up is refused
            // and the login below still works.
            b.Post("/Home/SignUp", new[] { ("UserName", "admin"), ("Password", "pw"), ("FirstName", "Ad"), ("LastName", "Min"),
                ("MobileNo", "010"), ("BirthDay", "2000-01-01"), ("Gender", "F"), ("Status", "admin") });
            b.Post("/Home/LogIn", new[] { ("UserName", "admin"), ("Password", "pw") });
            // The admin account lands on /Admin rather than /User.
            Assert.EndsWith("/Admin", b.Url);
        }

        static void PostAd(Browser b, string user, string category, string title)
        {
            b.Get("/User/PostAdd");
            // The fields and the "picture" file are sent as a form post, under the names the ad
            // form binds to.
            b.Post("/User/SaveAdd", new[] { ("UserName", user), ("Ctagory", category), ("Title", title), ("Discription", "Almost new"),
                ("price", "120"), ("Negotiable", "Yes"), ("Name", "Kim"), ("Email", "kim@example.org"), ("MobileNo", "010") },
                ("picture", "bike.jpg", Picture));
            Assert.Contains("Your ad is posted.", b.Html);
        }

        [Fact]
        public void SignUpLogInPostAnAdFindItDeleteItAndLogOut()
        {
            using (Browser b = new Browser(site))
            {
                // The category and title embed the unique user name, so assertions cannot match
                // ads from other tests or runs.
                string user = SignUpAndLogIn(b), category = "Bikes " + user, title = "Red bike " + user;
                // The seller is the one logged in, whatever name the form carries.
                PostAd(b, "someone", category, title);
                // An ad may have no category: there is none until the administrator adds one.
                PostAd(b, user, "", "Unsorted " + user);
                string list = b.Get("/User/Adds");
                Assert.Contains(title, list);
                Assert.Contains("Unsorted " + user, list);
                // Takes the image path from the img tag whose alt text begins with the title, e.g.
                // "/Images/…".
                string image = Regex.Match(list, "<img src=\"(/Images/[^\"]+)\" alt=\"" + title).Groups[1].Value;
                // The leading slash is trimmed because Path.Combine drops the earlier parts when a
                // later one is rooted.
                Assert.Equal(Picture, File.ReadAllBytes(Path.Combine(Site.Root, "Web", image.TrimStart('/'))));
                Assert.Contains(title, b.Get(Browser.Path("/User/Catagory", ("data", category))));
                Assert.Contains(title, b.Get(Browser.Path("/User/Search", ("Ctagory", category), ("Title", title))));
                // The same category with only "Red" as the title does not return this ad.
                Assert.DoesNotContain(title, b.Get(Browser.Path("/User/Search", ("Ctagory", category), ("Title", "Red"))));
                Assert.Contains(title, b.Get("/User/Account"));
                // [^<]* allows text between the title and its delete link on the Account page, and
                // the group captures the numeric ad id.
                string id = Regex.Match(b.Html, title + "[^<]*<a href=\"/User/delete/(\\d+)\"").Groups[1].Value;
                using (Browser other = new Browser(site))
                {
                    SignUpAndLogIn(other);
                    // Another logged-in user asks to delete the ad; the listing below shows it is
                    // still there.
                    other.Get("/User/delete/" + id);
                    Assert.Contains(title, other.Get("/User/Adds"));
                }
                b.Get("/User/delete/" + id);
                // The owner's delete goes back to the Account page, and the ad no longer appears
                // on it.
                Assert.EndsWith("/User/Account", b.Url);
                Assert.DoesNotContain(title, b.Html);
                b.Get("/User/LogOut");
                Assert.Contains("<title>Marketplace</title>", b.Html);
                b.Get("/User/Account");
                // After logout the Account page redirects to login.
                Assert.EndsWith("/Home/LogIn", b.Url);
            }
        }

        [Fact]
        public void LogInRefusesAWrongPasswordAndSignUpATakenName()
        {
            using (Browser b = new Browser(site))
            {
                string user = SignUpAndLogIn(b);
                b.Get("/User/LogOut");
                b.Post("/Home/LogIn", new[] { ("UserName", user), ("Password", "wrong") });
                // A wrong password leaves the browser logged out, so the ad pages below send it to
                // login.
                Assert.Contains("Wrong user name or password.", b.Html);
                b.Get("/User/PostAdd");
                Assert.EndsWith("/Home/LogIn", b.Url);
                b.Post("/User/SaveAdd", new[] { ("UserName", user), ("Title", "Unposted " + user) }, ("picture", "bike.jpg", Picture));
                Assert.EndsWith("/Home/LogIn", b.Url);
                // The refused post saved nothing, because the ad list still lacks its title.
                Assert.DoesNotContain("Unposted " + user, b.Get("/User/Adds"));
                b.Post("/Home/SignUp", new[] { ("UserName", user), ("Password", "pw"), ("FirstName", "A"), ("LastName", "B"),
                    ("MobileNo", "1"), ("BirthDay", "1"), ("Gender", "M"), ("Status", "user") });
                // A taken name is refused with its own message, even though every field is filled.
                Assert.Contains("Choose a user name that is not taken.", b.Html);
                b.Post("/Home/SignUp", new[] { ("UserName", "new" + user), ("Password", "pw") });
                // Only the name and password are sent, so validation reports the missing
                // FirstName.
                Assert.Contains("The FirstName field is required.", b.Html);
            }
        }

        [Fact]
        public void AdminListsDeletesAdsAndUsersAndAddsACategoryWithItsImage()
        {
            using (Browser seller = new Browser(site), admin = new Browser(site))
            {
                string user = SignUpAndLogIn(seller), title = "Old lamp " + user;
                PostAd(seller, user, "Lamps", title);
                // A second ad whose title extends the first lets the test check that deleting one
                // ad leaves the other.
                PostAd(seller, user, "Lamps", title + " 2");
                // An ordinary user is sent to log in by the administration pages.
                seller.Get(Browser.Path("/Admin/deleteUser", ("uname", user)));
                Assert.EndsWith("/Home/LogIn", seller.Url);
                seller.Post("/Admin/SaveCatagory", new[] { ("Name", "Sold" + user) }, ("image", "garden.jpg", Picture));
                Assert.EndsWith("/Home/LogIn", seller.Url);
                // The refused category save wrote no image file; category images are named as the
                // category plus "-.jpg".
                Assert.False(File.Exists(Path.Combine(Site.Root, "Web", "Images", "Sold" + user + "-.jpg")));
                AdminLogIn(admin);
                admin.Get("/Admin");
                Assert.Contains(title + " (" + user + ")", admin.Html);
                // The admin list shows each ad as "title (user)" followed by its delete link; the
                // parentheses are escaped for the regex.
                string id = Regex.Match(admin.Html, title + " \\(" + user + "\\) <a href=\"/Admin/deleteAdd/(\\d+)\"").Groups[1].Value;
                admin.Get("/Admin/deleteAdd/" + id);
                // Searching for " (" right after the title matches only the first ad, not "title 2
                // (".
                Assert.DoesNotContain(title + " (", admin.Html);
                Assert.Contains(title + " 2 (", admin.Html);
                admin.Get("/Admin/admin");
                Assert.Contains(user + " (Kim Lee)", admin.Html);
                admin.Get(Browser.Path("/Admin/deleteUser", ("uname", user)));
                Assert.DoesNotContain(user, admin.Html);
                // Deleting the user also removes their remaining ad from the admin list.
                Assert.DoesNotContain(title, admin.Get("/Admin"));
                string category = "Garden" + user;
                admin.Get("/Admin/AddCatagory");
                admin.Post("/Admin/SaveCatagory", new[] { ("Name", category) }, ("image", "garden.jpg", Picture));
                // Saving a category redirects to /Admin/admin.
                Assert.EndsWith("/Admin/admin", admin.Url);
                Assert.Equal(Picture, File.ReadAllBytes(Path.Combine(Site.Root, "Web", "Images", category + "-.jpg")));
                // The new category then appears as a choice on the ad form and as an image on the
                // same page.
                Assert.Contains("<option value=\"" + category + "\">" + category + "</option>", admin.Get("/User/PostAdd"));
                Assert.Contains("<img src=\"/Images/" + category + "-.jpg\" alt=\"" + category + "\"", admin.Html);
                admin.Get("/Admin/LogOut");
                Assert.Contains("<title>Marketplace</title>", admin.Html);
            }
        }

        [Fact]
        public void TheAdminAccountLogsInToTheAdminPagesAndOutWhileOthersGoToTheirOwn()
        {
            using (Browser admin = new Browser(site), user = new Browser(site))
            {
                AdminLogIn(admin);
                Assert.Contains("<h2>Ads</h2>", admin.Html);
                // Signing up a separate user only supplies a unique suffix for the title.
                string title = "Admin chair " + SignUpAndLogIn(user);
                // The ad form fills its hidden UserName with the logged-in account, here admin.
                Assert.Contains("name=\"UserName\" type=\"hidden\" value=\"admin\"", admin.Get("/User/PostAdd"));
                PostAd(admin, "admin", "Chairs", title);
                Assert.Contains(title, admin.Get("/User/Account"));
                admin.Get("/Admin/LogOut");
                admin.Get("/Admin");
                // After the admin logs out, /Admin redirects to the login page.
                Assert.EndsWith("/Home/LogIn", admin.Url);
            }
        }

        [Fact]
        public void AboutContactFormAndLoginPagesRender()
        {
            using (Browser b = new Browser(site))
            {
                // None of these pages requires logging in; each is checked only by its heading.
                Assert.Contains("<h2>About</h2>", b.Get("/About/About"));
                Assert.Contains("<h2>Contact</h2>", b.Get("/Contact/Contact"));
                Assert.Contains("<h2>Form</h2>", b.Get("/Form/Form"));
                Assert.Contains("<h2>Login</h2>", b.Get("/Login/Login"));
                Assert.Contains("<h2>About</h2>", b.Get("/User/About"));
            }
        }
    }
}
