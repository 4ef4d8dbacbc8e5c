/*
 * Holds one registered user, whose validation rules come from SignUp. Adds collects the ads that
 * point to this user, and the constructor starts it as an empty set so it is never null on a new
 * object.
 */
namespace FinalProject.Models
{
    using System.Collections.Generic;
    
    public partial class UserInfo
    {
        public UserInfo()
        {
            this.Adds = new HashSet<Add>();
        }
    
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        public string MobileNo { get; set; }
        public string BirthDay { get; set; }
        public string Gender { get; set; }
        public string Status { get; set; }
        public string ProfilePic { get; set; }
    
        public virtual ICollection<Add> Adds { get; set; }
    }
}
