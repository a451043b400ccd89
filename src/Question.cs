/*
 * Holds one question's id, content, three answer options, right answer, article and media name,
 * and is the type written to and read from the binary question files.
 */
using System;

namespace question
{
    /// <summary>
    /// Needed for BinaryFormatter, which stores the private fields by name, so renaming a field
    /// breaks the match with files already written.
    /// </summary>
    [Serializable]
    public class Question
    {
        private int id;

        public int Id
        {
            get { return id; }
            set { id = value; }
        }

        /// <summary>
        /// Used when the fields are filled one by one through the properties, as the text converter
        /// does.
        /// </summary>
        public Question()
        { }
        /// <summary>
        /// Arguments follow the same order as the eight caret-separated fields in a question text
        /// file.
        /// </summary>
        public Question(int id, string questionContent, string answerA, string answerB, string answerC, string rightAnswer, string originalArticle, string mediaSrc)
        {
            this.id = id;
            this.questionContent = questionContent;
            this.answerA = answerA;
            this.answerB = answerB;
            this.answerC = answerC;
            this.rightAnswer = rightAnswer;
            this.originalArticle = originalArticle;
            this.mediaSrc = mediaSrc;
        }
        private string questionContent;

        public string QuestionContent
        {
            get { return questionContent; }
            set { questionContent = value; }
        }
        private string answerA;

        public string AnswerA
        {
            get { return answerA; }
            set
            {
                answerA = value;
            }
        }
        private string answerB;

        public string AnswerB
        {
            get { return answerB; }
            set { answerB = value; }
        }
        private string answerC;

        public string AnswerC
        {
            get { return answerC; }
            set { answerC = value; }
        }
        private string rightAnswer;

        public string RightAnswer
        {
            get { return rightAnswer; }
            set { rightAnswer = value; }
        }
        private string originalArticle;

        public string OriginalArticle
        {
            get { return originalArticle; }
            set { originalArticle = value; }
        }
        private string mediaSrc;

        public string MediaSrc
        {
            get { return mediaSrc; }
            set { mediaSrc = value; }
        }
        public override string ToString()
        {
            // String concatenation turns any null field into empty text, so this does not throw on
            // unset fields.
            return "Question [id=" + id + ",QuestionContent=" + questionContent + ", answerA=" + answerA
                    + ", answerB=" + answerB + ", answerC=" + answerC + ", rightAnswer="
                    + rightAnswer + ", OriginalArticle=" + originalArticle + ", mediaSrc="
                    + mediaSrc + "]";
        }
    }
}
