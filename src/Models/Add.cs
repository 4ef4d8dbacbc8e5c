/*
 * Holds one posted ad from the Adds table. Url keeps its uploaded image's file name, UserName the
 * poster, and UserInfo the linked user row.
 */
namespace FinalProject.Models
{
    using System;
    
    public partial class Add
    {
        public int AddId { get; set; }
        public string UserName { get; set; }
        public string Ctagory { get; set; }
        public string Discription { get; set; }
        public string Title { get; set; }
        public string Negotiable { get; set; }
        public string Name { get; set; }
        public string Email { get; set; }
        public string MobileNo { get; set; }
        public Nullable<int> price { get; set; }
        public string Url { get; set; }
    
        public virtual UserInfo UserInfo { get; set; }
    }
}
