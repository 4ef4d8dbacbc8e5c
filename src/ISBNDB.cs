/*
 * Looks up a book by ISBN through the ISBNdb XML books API and turns the reply into a MemberBook.
 * The constructors append the access key to the base URL. Each GetData call then adds the ISBN
 * query and streams the reply with an XmlTextReader. It keeps the text of the Title, AuthorsText
 * and Summary elements.
 */
using System;
using System.Xml;
using System.Windows.Forms;

namespace FinalProject
{
    public class ISBNDB
    {
        private String DETAILS;
        /// <summary>
        /// Static, so every instance shares one reader; GetData replaces it and closes it on each
        /// call.
        /// </summary>
        private static XmlTextReader reader;
        private MemberBook mb;
        private String title, author, description;
        private String key = "YOUR_ISBNDB_ACCESS_KEY";

        private String URL = "http://isbndb.com/api/books.xml?access_key=";

        public ISBNDB()
        {
            URL += key;
            DETAILS += key;
            title = null;
        }

        /// <summary>
        /// Uses the given key for the URL instead of the default key.
        /// </summary>
        public ISBNDB(String key)
        {
            this.key = key;
            URL += key;
            DETAILS += key;
            title = null;
        }

        public MemberBook GetData(String isbn)
        {
            // Rebuilt from URL on each call, so query parameters never pile up across lookups; the
            // fields start empty, so an ISBN with no match keeps nothing from an earlier lookup.
            DETAILS = URL;
            title = author = description = null;
            DETAILS = DETAILS + "&results=texts&index1=isbn&value1=" + isbn;
            reader = new XmlTextReader(DETAILS);
            reader.DtdProcessing = DtdProcessing.Ignore;
            Console.WriteLine("&results=texts&index1=isbn&value1=" + isbn);

            while (reader.Read())
            {
                XmlNodeType nType = reader.NodeType;

                if (nType == XmlNodeType.Element)
                {
                    switch (reader.Name)
                    {
                        // If the reply holds more than one Title element, the last one read wins;
                        // the same holds for the other two cases.
                        case "Title":
                            title = reader.ReadString();
                            break;
                        case "AuthorsText":
                            author = reader.ReadString();
                            break;
                        case "Summary":
                            description = reader.ReadString();
                            // An empty or over-long summary becomes "Not Available": a
                            // 2,500-character summary is replaced, while one of exactly 2,000
                            // characters is kept.
                            if (description.Equals(""))
                                description = "Not Available";
                            if (description.Length > 2000)
                                description = "Not Available";
                            break;
                    }
                }
            }
            reader.Close();
            // Only title, author and description come from the reply; the other constructor
            // arguments are fixed values.
            mb = new MemberBook(0, title, author,"", "", description, 0);
            // The title stays null when this lookup saw no Title element.
            if (mb.Title == null)
            {
                // The book is still returned afterwards, so a caller gets a MemberBook whose Title
                // is null.
                MessageBox.Show("Cannot populate the book, Please Enter the books information manually");
            }
            return mb;
        }
    }
}
