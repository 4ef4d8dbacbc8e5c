/*
 * Reads and writes member book listings in the MemberBookInventory table of a SQL Server Compact
 * database, and each method opens its own connection from BookStoreConnectionString. Insert,
 * delete and update take a MemberBook and report through a returned ItemID or bool. The two
 * loaders fill a WinForms ListView with one item per listing, and deleteFromList removes the
 * listing selected in such a view. These three ListView methods show SqlCeException messages in a
 * box, while the others rethrow them. GetISBNNumber rebuilds MemberBook objects from rows that
 * match an ISBN.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlServerCe;

namespace FinalProject
{
    class MemberBookInventoryDB
    {
        /// <summary>
        /// Inserts a listing and returns the ItemID the database generated for it. mb.Member and
        /// mb.Transaction must be set, because their MemberID and Date are read before the
        /// connection opens; the Date is stored as its ToString text.
        /// </summary>
        public static int AddMemberBook(MemberBook mb)
        {
            SqlCeConnection cn = BookStoreConnectionString.GetConnection();
            String query = "INSERT MemberBookInventory (Title, Author, ISBNNumber, Description, Condition, Price, MemberID, Date) " +
                            "VALUES (@Title, @Author, @ISBNNumber, @Description, @Condition, @Price, @MemberID, @Date)";
            SqlCeCommand cmd = new SqlCeCommand(query, cn);
            cmd.Parameters.AddWithValue("@Title", mb.Title);
            cmd.Parameters.AddWithValue("@Author", mb.Author);
            cmd.Parameters.AddWithValue("@ISBNNumber", mb.ISBNNumber);
            cmd.Parameters.AddWithValue("@Description", mb.Description);
            cmd.Parameters.AddWithValue("@Condition", mb.Condition);
            cmd.Parameters.AddWithValue("@Price", mb.Price);
            cmd.Parameters.AddWithValue("@MemberID", mb.Member.MemberID);
            cmd.Parameters.AddWithValue("@Date", mb.Transaction.Date.ToString());
            try
            {
                cn.Open();
                cmd.ExecuteNonQuery();
                
                // @@IDENTITY is read on the same open connection right after the insert, so it
                // yields the identity that insert produced. It has to run before finally closes
                // the connection.
                string query1 = " SELECT  @@IDENTITY ";
                SqlCeCommand cmd2 = new SqlCeCommand(query1, cn);
                int memBookID = Convert.ToInt32(cmd2.ExecuteScalar());
                // The message box is modal, so the ID reaches the caller only after the user
                // dismisses it.
                MessageBox.Show("MemberBook Sucessfully Created");
                return memBookID;
            }
            catch (SqlCeException ex)
            {
                throw ex;
            }
            finally
            {
                cn.Close();

            }
        }
        /// <summary>
        /// Matches the listing's ItemID and every listed column, so only this listing is removed,
        /// and a row whose values have changed since loading matches nothing.
        /// </summary>
        public static bool DeleteMB(MemberBook mb)
        {
            SqlCeConnection conn = BookStoreConnectionString.GetConnection();
            // Date is not part of the WHERE clause, so a listing can be deleted whatever its
            // stored date.
            string query = "DELETE FROM MemberBookInventory WHERE ItemID = @ItemID AND Title = @Title AND Author = @Author AND ISBNNumber = @ISBNNumber AND " +
                " Description= @Description AND " +
                " Condition= @Condition AND " +
                " Price = @Price AND MemberID = @MemberID";
            SqlCeCommand cmd = new SqlCeCommand(query, conn);
            cmd.Parameters.AddWithValue("@ItemID", mb.ItemID);
            cmd.Parameters.AddWithValue("@Title", mb.Title);
            cmd.Parameters.AddWithValue("@Author", mb.Author);
            cmd.Parameters.AddWithValue("@ISBNNumber", mb.ISBNNumber);
            cmd.Parameters.AddWithValue("@Description", mb.Description);
            cmd.Parameters.AddWithValue("@Condition", mb.Condition);
            cmd.Parameters.AddWithValue("@Price", mb.Price);
            cmd.Parameters.AddWithValue("@MemberID", mb.Member.MemberID);
            try
            {
                conn.Open();
                // Any positive row count means the listing was removed; zero means no row matched
                // every condition.
                int rowcount = cmd.ExecuteNonQuery();
                if (rowcount > 0)
                    return true;
                else
                    return false;
            }
            catch (SqlCeException ex)
            {
                throw ex;

            }
            finally
            {
                conn.Close();

            }
        }

        /// <summary>
        /// Overwrites title, author, description, condition and price on the row with the same
        /// ItemID, leaving ISBNNumber, MemberID and Date as they were. The using blocks dispose the
        /// command and connection even when the exception is rethrown.
        /// </summary>
        public static bool UpdateMemberBook(MemberBook newMB)
        {
            bool success = false;
            using (SqlCeConnection conn = BookStoreConnectionString.GetConnection())
            {
                string query = "UPDATE MemberBookInventory SET Title = @NewTitle, Author = @NewAuthor, Description= @NewDescription, Condition= @NewCondition, Price = @NewPrice " +
                  "WHERE ItemID = @NewItemID";
                using (SqlCeCommand cmd = new SqlCeCommand(query, conn))
                {
                    try
                    {
                        conn.Open();
                        cmd.Parameters.AddWithValue("@NewItemID", newMB.ItemID);
                        cmd.Parameters.AddWithValue("@NewTitle", newMB.Title);
                        cmd.Parameters.AddWithValue("@NewAuthor", newMB.Author);
                        cmd.Parameters.AddWithValue("@NewDescription", newMB.Description);
                        cmd.Parameters.AddWithValue("@NewCondition", newMB.Condition);
                        cmd.Parameters.AddWithValue("@NewPrice", newMB.Price);
                        int rows = cmd.ExecuteNonQuery();
                        // False when no row has that ItemID.
                        success = rows > 0;
                    }
                    catch (SqlCeException ex)
                    {
                        success = false;
                        throw ex;
                    }
                }
            }
            return success;
        }
        //this reads data
        public static void LoadDataInListView(ListView lv)
        {
            try
            {
                // Clearing first makes each call replace the list instead of appending to it. A
                // failed query therefore leaves the list empty.
                lv.Items.Clear();
                SqlCeConnection conn = BookStoreConnectionString.GetConnection();
                SqlCeCommand cmd = new SqlCeCommand("SELECT ItemID, Title, Author, Description, Condition, Price, Date FROM MemberBookInventory", conn);
                conn.Open();
                SqlCeDataReader MemberBookReader = cmd.ExecuteReader();
                while (MemberBookReader.Read())
                {
                    // Seven cells come from the row in this order, and two more are left null,
                    // giving nine sub-items per item. deleteFromList reads SubItems[0] as the
                    // ItemID. A NULL column shows as an empty string, since DBNull.ToString
                    // returns one.
                    String[] row = { MemberBookReader["ItemID"].ToString(),
                                     MemberBookReader["Title"].ToString(),
                                     MemberBookReader["Author"].ToString(),
                                     MemberBookReader["Description"].ToString(),
                                     MemberBookReader["Condition"].ToString(),
                                     MemberBookReader["Price"].ToString(),
                                     MemberBookReader["Date"].ToString(),
                                     null,
                                     null}; 

                    ListViewItem items = new ListViewItem(row);
                    lv.Items.Add(items);
                }
                conn.Close();
            }
            catch (SqlCeException ex)
            {
                MessageBox.Show(ex.Message);
            }

        }
        
        //this reads data
        public static void LoadDataInListViewByMemberID(ListView lv, int memberID)
        {
            try
            {
                // Works like LoadDataInListView but keeps only rows whose MemberID equals
                // memberID; a member with no listings leaves the list empty.
                lv.Items.Clear();
                SqlCeConnection conn = BookStoreConnectionString.GetConnection();
                SqlCeCommand cmd = new SqlCeCommand("SELECT ItemID, Title, Author, Description, Condition, Price, Date FROM MemberBookInventory Where " +
                    "MemberID = @MemberID", conn);
                cmd.Parameters.AddWithValue("@MemberID", memberID);
                conn.Open();
                SqlCeDataReader MemberBookReader = cmd.ExecuteReader();
                while (MemberBookReader.Read())
                {
                    String[] row = { MemberBookReader["ItemID"].ToString(),
                                     MemberBookReader["Title"].ToString(),
                                     MemberBookReader["Author"].ToString(),
                                     MemberBookReader["Description"].ToString(),
                                     MemberBookReader["Condition"].ToString(),
                                     MemberBookReader["Price"].ToString(),
                                     MemberBookReader["Date"].ToString(),
                                     null,
                                     null}; 

                    ListViewItem items = new ListViewItem(row);
                    lv.Items.Add(items);
                }
                conn.Close();
            }
            catch (SqlCeException ex)
            {
                MessageBox.Show(ex.Message);
            }

        }

        //this search isbn
        public static List<MemberBook> GetISBNNumber(String ISBNNumber)
        {
            // Returns an empty list, not null, when no listing has the ISBN.
            List<MemberBook> mbList = new List<MemberBook>();

            SqlCeConnection conn = BookStoreConnectionString.GetConnection();
            string query = "SELECT ItemID, ISBNNumber, Title, Author, MemberID, Condition, Price FROM MemberBookInventory WHERE ISBNNumber = @ISBNNumber";
            SqlCeCommand cmd = new SqlCeCommand(query, conn);
            cmd.Parameters.AddWithValue("@ISBNNumber", ISBNNumber);
            try
            {
                conn.Open();
                SqlCeDataReader reader = cmd.ExecuteReader(CommandBehavior.Default);

                while (reader.Read())
                {
                    MemberBook mb = new MemberBook();
                    // The direct casts need ItemID and MemberID to be int and Price to be decimal
                    // in the table, and a NULL in any of them makes the cast throw
                    // InvalidCastException. Description and Date are not selected, so they keep
                    // whatever the constructor gave them.
                    mb.ItemID = (int)reader["ItemID"];
                    mb.ISBNNumber = reader["ISBNNumber"].ToString();
                    mb.Title = reader["Title"].ToString();
                    mb.Author = reader["Author"].ToString();
                    // Needs mb.Member to be non-null after the parameterless constructor, or this
                    // line throws NullReferenceException.
                    mb.Member.MemberID = (int) reader["MemberID"];
                    mb.Condition = reader["Condition"].ToString();
                    mb.Price = (decimal) reader["Price"];

                    mbList.Add(mb);
                }
            }
            catch (SqlCeException ex)
            {
                throw ex;
            }
            finally
            {
                conn.Close();
            }
            return mbList;
        }
        //this deletes data
         public static void deleteFromList(ListView listView1)
         {
             // With no item selected there is nothing to delete.
             if (listView1.SelectedItems.Count == 0)
                 return;
             try
             {
           
                 SqlCeConnection con = BookStoreConnectionString.GetConnection();
                 con.Open();
                 SqlCeCommand cmd2 = con.CreateCommand();
                 cmd2.CommandType = System.Data.CommandType.Text;
                 // The WHERE clause also compares the stored Date with a point 30 days before
                 // GETDATE(), so a matching ItemID alone may delete nothing. The row count from
                 // ExecuteNonQuery is discarded, so the caller is not told whether a row went.
                 SqlCeCommand cmd = new SqlCeCommand(
                   "delete from MemberBookInventory where ItemID=@ItemID  AND CONVERT(NVARCHAR(10), Date, 101) <= DATEADD(DAY, -30, GETDATE())"
                   , con
                    );
                    // Only the first selected item is used, even when several are selected, and
                    // its first cell holds the ItemID as the loaders lay it out.
                    cmd.Parameters.AddWithValue("@ItemID", listView1.SelectedItems[0].SubItems[0].Text);
                    cmd.Parameters.AddWithValue("@Date", listView1.SelectedItems[0].SubItems[8].Text);
                    cmd.ExecuteNonQuery();
                    con.Close();
             }
             catch (SqlCeException ex)
             {
                 MessageBox.Show(ex.Message);
             }
         }
    }
}
