/*
 * One answered question of a form, with its Order, optional notes and image URL, and email
 * settings.
 */
namespace OBROVIO.Droid.Models
{
    public class FormsAnswers
    {
        public int FormsAnswersId { get; set; }
        public int Order { get; set; }
        public string Question { get; set; }
        public string Answer { get; set; }
        public string Email { get; set; }
        public bool isEmailSend { get; set; }
        public string Notes { get; set; }
        public string ImageUrl { get; set; }

    }
}
