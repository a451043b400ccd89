/*
 * Loads a single question for the third section and copies its article, content and media path
 * into its own fields. Deserializenow replaces the stored content with a path built from the
 * question directory, the id and tptype, and turns the media name into a full path. LoadQuestion
 * then converts backslash-n pairs in both text fields. src pads the list so this section's clip
 * comes at a fixed position.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace question
{
    public class Part3
    {
        private string questioncontent;
        private string originalArticle;
        private string Mediasrc;
        path q = new path();
        public string OriginalArticle
        {
            get { return originalArticle; }
            set { originalArticle = value; }
        }
        public string MediaSrc
        {
            get { return Mediasrc; }
            set
            {
                Mediasrc = value;
            }
        }
        public string QuestionContent
        {
            get { return questioncontent; }
            set { questioncontent = value; }
        }
        public void LoadQuestion(int id)
        {
            Question question = Deserializenow(id);
            // Original article text uses a literal backslash-n pair for line breaks.
            originalArticle = question.OriginalArticle.Replace("\\n","\n");
            questioncontent = question.QuestionContent.Replace("\\n", "\n");
            // Already the full media path built in Deserializenow.
            Mediasrc = question.MediaSrc;
        }
        private Question Deserializenow(int Id)
        {
            FileStream fs = new FileStream(q.questionpath + Convert.ToString(Id) + q.xlhtype, FileMode.Open, FileAccess.Read, FileShare.Read);
            System.Runtime.Serialization.Formatters.Binary.BinaryFormatter xs = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
            xs.Binder = new QuestionBinder();
            Question question = xs.Deserialize(fs) as Question;
            // The content read from the file is discarded; for id 10010301 it becomes the question
            // directory, 10010301 and the tptype extension.
            question.QuestionContent = q.questionpath + Id + q.tptype;
            question.MediaSrc = q.medpath + question.MediaSrc + q.recordtype;
            fs.Close();
            return question;
        }
        public List<string> src()
        {
            // src reads the MediaSrc property, so it returns null at index 15 when nothing has
            // been loaded.
            List<string> src = new List<string>();
            // Fifteen blanks place this section's clip at index 15.
            for (int i = 0; i < 15; i++)
            {
                src.Add(" ");
            }
            src.Add(MediaSrc);
            return src;
        }
        /// <summary>
        /// 按序列初始化题目
        /// </summary>
        public Part3(int papernumber)
        {
           
            // Paper 2 gives id 10020301.
            int i = 1000 + papernumber;
            string a = i + "0301";
            int j = int.Parse(a);
            LoadQuestion(j);
        }
        /// <summary>
        /// 随机生成试卷，不带参数
        /// </summary>
        public Part3()
        {
            // Same paper estimate as the other sections: file count divided by 24, plus 1001.
            int i = System.IO.Directory.GetFiles(q.questionpath,"*"+q.xlhtype).Length/24+1001;
            Random ro = new Random();
            // For j = 1001 the id is 10010301.
            int j = ro.Next(1001, i);
            string a;
            a = Convert.ToString(j) + "0301";
            int k = int.Parse(a);
            LoadQuestion(k);
        }
    }
}
