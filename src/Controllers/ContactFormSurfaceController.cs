/*
 * Renders the contact form as a partial view and handles its post. Invalid input returns the same
 * page with validation errors. Valid input is mailed as an HTML message through SmtpClient, and
 * success redirects back with a TempData flag.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using Rensaren.Website.Models;
using Umbraco.Web.Mvc;


namespace Rensaren.Website.Controllers
{
    public class ContactFormSurfaceController : SurfaceController
    {
        public ActionResult Index()
        {
            return PartialView("ContactForm", new ContactFormViewModel());
        }

        [HttpPost]
        public ActionResult HandleFormSubmit(ContactFormViewModel model)
        {
            // Any exception from building or sending the mail is caught here and logged, and the
            // form is shown again with an error instead of the success redirect.
            try
            {
                if (!ModelState.IsValid)
                {
                    // Returns the page without redirecting, so the posted values and validation
                    // messages stay in ModelState.
                    return CurrentUmbracoPage();
                }
                
                var message = new System.Net.Mail.MailMessage();
                message.From   = new System.Net.Mail.MailAddress("contact@contactform.example", "Website Contact Form");
                message.To.Add("contact@contactform.example");
                message.Subject = "New Contact from rensaren web form";
                message.IsBodyHtml = true;
                // Each user field is HTML-encoded, so input like <b> is shown as text rather than
                // read as markup in the body.
                message.Body = "<html><head></head><body>" +
                    String.Format("A new message from <b>{0}</b><br/>", HttpUtility.HtmlEncode(model.Name)) +
                    String.Format("Contact email: {0}<br/>", HttpUtility.HtmlEncode(model.Email)) +
                    String.Format("Phone number: {0}<br/>", HttpUtility.HtmlEncode(model.PhoneNumber)) +
                    String.Format("Message: {0}<br/>", HttpUtility.HtmlEncode(model.Message)) +
                    "</body></html>";

                using (message)
                using (var smtp = new System.Net.Mail.SmtpClient())
                {
                    smtp.Send(message);
                }
            }
            catch (Exception ex)
            {
                // Logs only the inner exception when one exists, and otherwise the whole
                // exception.
                var iex = ex.InnerException != null ? ex.InnerException.ToString() : ex.ToString();
                System.Diagnostics.Trace.TraceError(iex);
                ModelState.AddModelError("", "Your message could not be sent. Please try again later.");
                return CurrentUmbracoPage();
            }
            // Add some success feedback
            TempData["success"] = true;
            // Go back to the same page with the feedback
            return RedirectToCurrentUmbracoPage();

        }
    }
}
