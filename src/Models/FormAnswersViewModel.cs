/*
 * Bundles a form's answers with the job and form ids they belong to.
 */
using System.Collections.Generic;

namespace OBROVIO.Droid.Models
{
    public class FormAnswersViewModel
    {

        public List<FormsAnswers> FormAnswers { get; set; }
        public int JobId { get; set; }
        public int FormId { get; set; }
    }
}
