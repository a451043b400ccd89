/*
 * Turns a question text file into the binary Question file the section classes read. It reads the
 * first line of the id's .txt file as GB2312, splits it on carets into eight fields, fills a
 * Question and serializes it beside the text file under the xlhtype extension.
 */
using System;
using System.Text;
using System.IO;

namespace question
{
    public class serilize
    {
        /// <summary>
        /// 将text转化为二进制流链状序列化
        /// </summary>
        /// <param name="Id">text的名字</param>
        public void Serializenow(int Id)
        {
            // Constructing path also registers the code-page provider that the GB2312 reader below
            // depends on.
            path p = new path();
            Question question = new Question();
            StreamReader sr = new StreamReader(p.questionpath + Convert.ToString(Id) + ".txt", Encoding.GetEncoding("GB2312"));
            string Text = sr.ReadLine();
            sr.Close();
            string[] contentlist = Text.Split('^');
            // The stored Id comes from the text, not the parameter, and Part1 tests this stored
            // value when choosing image answers.
            question.Id = int.Parse(contentlist[0]);
            question.QuestionContent = contentlist[1];
            question.AnswerA = contentlist[2];
            question.AnswerB = contentlist[3];
            question.AnswerC = contentlist[4];
            question.RightAnswer = contentlist[5];
            question.OriginalArticle = contentlist[6];
            question.MediaSrc = contentlist[7];
            // FileMode.Create overwrites any existing binary file for this id.
            FileStream fs = new FileStream(p.questionpath + Convert.ToString(Id)+p.xlhtype, FileMode.Create);
            System.Runtime.Serialization.Formatters.Binary.BinaryFormatter xs = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
            xs.Serialize(fs, question);
            fs.Close();
        }
    }
}
