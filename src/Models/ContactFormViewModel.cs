/*
 * Holds the contact form fields. The data annotations make Name, a well-formed Email and Message
 * required, and ModelState.IsValid checks them on submit.
 */
using System.Web;
using System.ComponentModel.DataAnnotations;
using Umbraco.Web.Mvc;


namespace Rensaren.Website.Models
{
    public class ContactFormViewModel
    {
        [Required]
        public string Name { get; set; }

        [Required]
        [EmailAddress]
        public string Email { get; set; }

        public string PhoneNumber { get; set; }
               
        [Required]
        public string Message { get; set; }
    }
}
