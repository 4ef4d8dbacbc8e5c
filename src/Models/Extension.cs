/*
 * Puts validation rules on UserInfo without changing its class. SignUp mirrors UserInfo's
 * properties with Required marks, and MetadataType on the partial UserInfo makes MVC validation
 * read them from SignUp. UserName and ProfilePic carry no rule, so they may be left empty.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Web;

namespace FinalProject.Models
{
    public class SignUp
    {
         public SignUp()
        {
            this.Adds = new HashSet<Add>();
        }
        [Required]
        public string FirstName { get; set; }
        [Required]
        public string LastName { get; set; }
        public string UserName { get; set; }
        [Required]
        public string Password { get; set; }
        [Required]
        public string MobileNo { get; set; }
        [Required]
        public string BirthDay { get; set; }
        [Required]
        public string Gender { get; set; }
        [Required]
        public string Status { get; set; }
        public string ProfilePic { get; set; }

        public virtual ICollection<Add> Adds { get; set; }
    }
    [MetadataType(typeof(SignUp))]
    public partial class UserInfo
    {
    }
}
