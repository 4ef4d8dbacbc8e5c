/*
 * A named ad category, added by the admin and listed when an ad is posted.
 */
namespace FinalProject.Models
{
    public partial class Catagory
    {
        public int Id { get; set; }
        public string Name { get; set; }
    }
}
