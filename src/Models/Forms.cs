/*
 * A form definition with its questions and answers, tied to a Customer; FormsAdapter lists its
 * Name and FormsId.
 */
using System.Collections.Generic;

namespace OBROVIO.Droid.Models
{
    public class Forms
    {
        public int FormsId { get; set; }
        public string Name { get; set; }
        public string Email { get; set; }
        public bool isEmailSent { get; set; }
        public bool isActive { get; set; }
        public virtual Customer Customer { get; set; }
        public virtual List<FormsQuestions> Questions { get; set; }
        public virtual List<FormsAnswers> Answers { get; set; }

    }
}
