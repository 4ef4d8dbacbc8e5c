/*
 * Reads and writes rows of the Members table in a SQL Server Compact database through static
 * methods, each of which gets its own connection from BookStoreConnectionString.GetConnection.
 * LoadMembers fills a ListView with one item per member whose first column is MemberID, and
 * deleteFromList reads that first column of the selected item back as the key of the row to
 * delete, so both depend on the same column order. The other methods take or fill a Member object:
 * AddMember returns the new identity value, the two login methods match on email and PIN together,
 * and the update and delete methods report whether any row changed. LoadMembers and deleteFromList
 * show database errors in a message box, while the other methods rethrow them to the caller.
 */
using System;
using System.Linq;
using System.Data.SqlServerCe;
using System.Data;
using System.Windows.Forms;

namespace FinalProject
{
    /// <summary>
    /// Holds no state: every method is static and opens a fresh connection, so calls can come in
    /// any order.
    /// </summary>
    class MemberDB
    {
        // the function load all the members that are in the DB to the list
        // sends - the list
        public static void LoadMembers(ListView lv)
        {
            // Only SqlCeException is caught, and the message box shows it; rows already added
            // before the failure stay in the list.
            try
            {
                // create the connection
                SqlCeConnection conn = BookStoreConnectionString.GetConnection();
                // create the command
                SqlCeCommand cmd = new SqlCeCommand("SELECT MemberID, FirstName, LastName, Email FROM Members", conn);
                // open the connection
                conn.Open();
                // execute the reader
                SqlCeDataReader reader = cmd.ExecuteReader();
                // go while the reader didn't finish
                while (reader.Read())
                {
                    // take all information in the row
                    string[] info = { reader["MemberID"].ToString(), reader["FirstName"].ToString(), reader["LastName"].ToString(), reader["Email"].ToString() };
                    // The first string becomes the item text (SubItems[0]) and the rest become
                    // sub-items, so the columns read MemberID, FirstName, LastName, Email.
                    // deleteFromList depends on MemberID staying first.
                    ListViewItem item = new ListViewItem(info);
                    // load it to the list 
                    lv.Items.Add(item);
                }
                // Rows are appended without clearing lv first, so calling LoadMembers twice on the
                // same list shows every member twice.
                conn.Close();
            }
            catch (SqlCeException ex)
            {
                // the error message
                MessageBox.Show(ex.Message);
            }
        }

        // delete from list
        public static void deleteFromList(ListView lv)
        {
            // With no member selected there is nothing to delete.
            if (lv.SelectedItems.Count == 0)
                return;
            // Only SelectedItems[0] is used, so with several items selected just the first is
            // deleted. The row leaves the database only; lv keeps showing the item until it is
            // removed or the list is reloaded.
            try
            {
                // create the connection
                SqlCeConnection conn = BookStoreConnectionString.GetConnection();
                // open the connection
                conn.Open();
                // create the command
                SqlCeCommand command = conn.CreateCommand();
                // command type
                command.CommandType = CommandType.Text;
                // the command creation 
                SqlCeCommand cmd2 = new SqlCeCommand("delete from Members where MemberID = @MemberID ", conn);
                // adding the member id with the value from the selected item
                cmd2.Parameters.AddWithValue("@MemberID", lv.SelectedItems[0].SubItems[0].Text);
                // execute the change
                cmd2.ExecuteNonQuery();
                conn.Close();
            }
            catch (SqlCeException ex)
            {
                // the error message 
                MessageBox.Show(ex.Message);
            }
        }

        // Addmember to  DB
        public static int AddMember(Member member) 
        {

            SqlCeConnection conn = BookStoreConnectionString.GetConnection();


            // MemberID is left out of the insert because the table generates it, and the
            // @@IDENTITY query below reads it back.
            string strCmd = "INSERT Members (FirstName, " +
                                          "LastName, " +
                                          "Email, " +
                                          "PinNumber) " +
                                  "VALUES (@FirstName, " +
                                           "@LastName, " +
                                           "@Email, " +
                                           "@PinNumber)";

            SqlCeCommand cmd = new SqlCeCommand(strCmd, conn);
            // Parameters creation
            cmd.Parameters.AddWithValue("@FirstName", member.FirstName);
            cmd.Parameters.AddWithValue("@LastName", member.LastName);
            cmd.Parameters.AddWithValue("@Email", member.Email);
            cmd.Parameters.AddWithValue("@PinNumber", member.PinNumber);

            // The open, the insert and the identity query all run inside one try, so the finally
            // block closes the connection whether they succeed or throw.
            try
            { 
                // Executing the command
                conn.Open();
                cmd.ExecuteNonQuery();

                // @@IDENTITY must run on the same open connection right after the insert to return
                // the value that insert generated. For example, if the new row gets MemberID 42,
                // the method returns 42.
                string queryString2 = " SELECT  @@IDENTITY ";

                SqlCeCommand command = new SqlCeCommand(queryString2, conn);
                // Convert.ToInt32 accepts whatever numeric type ExecuteScalar boxes, whereas a
                // direct (int) cast would only unbox an exact Int32.
                int memberID = Convert.ToInt32(command.ExecuteScalar());
                return memberID;
            }
            catch(SqlCeException ex)
            {
                // The exception reaches the caller, but the finally block closes the connection
                // first.
                throw ex;// to catch on mp
            }
            finally
            {
                conn.Close();
            }
        }

        // Login

        public static Member Login(Member member, Form formParent)
        { 
             // create the connection
            SqlCeConnection conn = BookStoreConnectionString.GetConnection();


            try
            {   
                // A match needs both Email and PinNumber, and only the first matching row is read.
                // On success the passed member is filled in and returned as the same object; on
                // failure the method returns null.
                conn.Open();

                // SQL Quarry
                SqlCeCommand cmd = new SqlCeCommand("SELECT * FROM [Members] Where Email=@Email AND PinNumber=@PinNumber", conn);
                cmd.Parameters.AddWithValue("@Email", member.Email);
                cmd.Parameters.AddWithValue("@PinNumber", member.PinNumber);
                SqlCeDataReader myReader = null;
                // QUERY EXCEUTE
                myReader = cmd.ExecuteReader();
                // Read info
                if (myReader.Read())
                {
                    MessageBox.Show("login Succeeded!");
                    // The (int) cast requires MemberID to come back as an Int32; any other type
                    // raises InvalidCastException, which the SqlCeException handler does not
                    // catch.
                    member.MemberID = (int)myReader["MemberID"];
                    member.FirstName = myReader["FirstName"].ToString();
                    member.LastName = myReader["LastName"].ToString();

                    //Redirect to new form
                    frmMemberCashOutList frmMemberCashOut1 = new frmMemberCashOutList(member);
                    // Show is non-modal, so Login returns the member while the new form stays
                    // open.
                    frmMemberCashOut1.Show();


                    return member;
                } 
                else
                {
                    MessageBox.Show("Member does not Exist!","Opps");
                    // formParent is shown again only on failure; on success it is left as the
                    // caller had it.
                    formParent.Show();
                    return null;
                }
            }
            catch (SqlCeException ex)
            {
                throw ex;
            }

            // close the database connection in any case
            finally
            {
                conn.Close();
            }
        }
        // userLogin2
        public static bool Login2(Member member)
        {
            // create the connection
            SqlCeConnection conn = BookStoreConnectionString.GetConnection();


            // Runs the same query as Login but with no message boxes or forms, reporting the match
            // only through the returned bool.
            try
            {   
                conn.Open();

                // SQL Quarry
                SqlCeCommand cmd = new SqlCeCommand("SELECT * FROM [Members] Where Email=@Email AND PinNumber=@PinNumber", conn);
                cmd.Parameters.AddWithValue("@Email", member.Email);
                cmd.Parameters.AddWithValue("@PinNumber", member.PinNumber);
                SqlCeDataReader myReader = null;
                // QUERY EXCEUTE
                myReader = cmd.ExecuteReader();
                // Read info
                if (myReader.Read())
                {
                    // On a match all five fields are overwritten from the stored row; on no match
                    // member is left unchanged.
                    member.MemberID = (int)myReader["MemberID"];
                    member.FirstName = myReader["FirstName"].ToString();
                    member.LastName = myReader["LastName"].ToString();
                    member.Email = myReader["Email"].ToString();
                    // Like MemberID, PinNumber must come back as an Int32 for this cast to
                    // succeed.
                    member.PinNumber = (int)myReader["PinNumber"];
                    return true;
                } 
                else
                {
                    return false;
                }
            }
            catch (SqlCeException ex)
            {
                throw ex;
            }

            // close the database connection in any case
            finally
            {
                conn.Close();
            }
        }

        // UpdatePin
        public static bool UpdatePin(int pinNumber, int memberID)
        {
            // create the connection
             SqlCeConnection conn = BookStoreConnectionString.GetConnection();

             string query = "UPDATE Members SET PinNumber = @PinNumber WHERE MemberID = @MemberID";

            SqlCeCommand cmd = new SqlCeCommand(query , conn);
            cmd.Parameters.AddWithValue("@PinNumber",pinNumber);
            cmd.Parameters.AddWithValue("@MemberID", memberID);


            try
            {
                    // open database connection
               conn.Open();

             // ExecuteNonQuery returns the number of rows changed. For example, if MemberID 7
             // exists the result is 1 and the method returns true; if no member has that ID the
             // result is 0 and it returns false.
             int result = cmd.ExecuteNonQuery();
             // returns how many rows affected
                if (result > 0)
                    return true;
                else 
                    return false;
            }
            catch (SqlCeException ex)
            {
                throw ex;// to catch on mp
            }
            finally
            {
                conn.Close();
            }
        }

        // UpdateMember
        public static bool UpdateMemberdb(Member newMember)
        {
            bool result=false;
            
            // The using blocks dispose the command and then the connection, even when the
            // exception is rethrown, so no finally block is needed here.
            using (SqlCeConnection connection = BookStoreConnectionString.GetConnection()) 
            {
                    // Only names and email are written; PinNumber is left as it is, and UpdatePin
                    // changes it separately.
                    string query = "UPDATE Members SET FirstName = @NewFirstName, " +
                                                      "LastName = @NewLastName, " +
                                                      "Email = @NewEmail " +
                                                      "WHERE MemberID = @NewMemberID";

                using (SqlCeCommand cmd = new SqlCeCommand(query, connection))
                {
                    try
                    {
                        // open database connection
                        connection.Open();

                        cmd.Parameters.AddWithValue("@NewFirstName", newMember.FirstName);
                        cmd.Parameters.AddWithValue("@NewLastName", newMember.LastName);
                        cmd.Parameters.AddWithValue("@NewEmail", newMember.Email);
                        cmd.Parameters.AddWithValue("@NewMemberID", newMember.MemberID);

                        // A match on MemberID alone is enough to update, so the member's old name
                        // and email do not have to agree with the stored row.
                        int i = cmd.ExecuteNonQuery();
                        // False when no row has that MemberID.
                        result = i > 0;
                    }
                    catch (SqlCeException ex)
                    {
                        result = false;
                        throw ex;// to catch on mp
                    }                                          
                }
            }
            return result;
        }

        // DeleteMember
        public static bool DeleteMember(Member member)
        {
            // create the connection
            SqlCeConnection conn = BookStoreConnectionString.GetConnection();

            // delete command
            string query = "DELETE FROM members WHERE memberID = @MemberID AND FirstName = @FirstName AND LastName = @LastName AND Email= @Email AND PinNumber = @PinNumber";

            //Add parameters
            SqlCeCommand cmd = new SqlCeCommand(query, conn);

            // Every column must equal its stored value, so a Member whose name, email or PIN is
            // out of date deletes nothing. For example, if the email was changed after the object
            // was loaded, ExecuteNonQuery returns 0 and the method returns false.
            cmd.Parameters.AddWithValue("@MemberID", member.MemberID);
            cmd.Parameters.AddWithValue("@FirstName", member.FirstName);
            cmd.Parameters.AddWithValue("@LastName", member.LastName);
            cmd.Parameters.AddWithValue("@Email", member.Email);
            cmd.Parameters.AddWithValue("@PinNumber", member.PinNumber);

            try
            {
                // open database connection
                conn.Open();

                //result in query
              int result = cmd.ExecuteNonQuery();
                // returns how many rows affected
                if (result > 0)
                    return true;
                else
                    return false;
                  }
            catch (SqlCeException ex)
            {
                throw ex;// to catch on mp
            }
            finally
            {
                // Closes the connection whether the delete returned or threw.
                conn.Close();
            }
        }
    }
}
