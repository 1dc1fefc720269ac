/*
 * One question of a form with its Order, guidance text, email settings and an AnswerBoxType held
 * as a string.
 */
namespace OBROVIO.Droid.Models
{
    public class FormsQuestions
    {
        public int FormsQuestionsId { get; set; }
        public int Order { get; set; }
        public string Question { get; set; }
        public string Guidance { get; set; }
        public string Email { get; set; }
        public bool isEmailSend { get; set; }
        public bool isActive { get; set; }
        public string AnswerBoxType { get; set; }

    }
}
