/*
 * Loads one question for the fifth section and keeps its content, article, right answer and media
 * path in its own fields. LoadQuestion copies them from the question Deserializenow returns,
 * converting backslash-n pairs in the answer at load time, while QuestionContent1 converts the
 * content each time it is read. src pads the list so the clip lands at a fixed position.
 * Constructors build an id ending 0501 from a numbered or randomly drawn paper.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace question
{
    public class Part5
    {
        private string questionContent;
        private string originalArticle;
        private string mediasrc;
        private string rightAnswer;
        path q = new path();
        public string QuestionContent1
        {
            get
            {
                // The conversion runs on every read and the setter stores the raw value; a null
                // content makes this getter throw NullReferenceException.
                return questionContent.Replace("\\n", "\n");
            }
            set
            {
                questionContent = value;
            }
        }
        public string OriginalArticle
        {
            get { return originalArticle; }
            set { originalArticle = value; }
        }
        public string RightAnswer1
        {
            get { return rightAnswer; }
            set { rightAnswer = value; }
        }
        public string MediaSrc
        {
            get
            { return mediasrc; }
            set
            { mediasrc = value; }
        }
        public void LoadQuestion(int id)
        {
            Question question = Deserializenow(id);
            questionContent = question.QuestionContent;
            // Stored as read, without the newline conversion applied to the content and answer.
            originalArticle = question.OriginalArticle;
            // Answer text marks line breaks with a literal backslash-n pair, as the content does.
            rightAnswer = question.RightAnswer.Replace("\\n","\n");
            mediasrc = question.MediaSrc;
        }
        string ShowAnswer(int l)
        {
            // Returns the converted answer whatever l is.
            return RightAnswer1;
        }
        public Question Deserializenow(int Id)
        {
            // Uses its own path instance rather than the field q, so path.txt is read again for
            // each load.
            path p = new path();
            FileStream fs = new FileStream(p.questionpath + Convert.ToString(Id)+p.xlhtype, FileMode.Open, FileAccess.Read, FileShare.Read);
            System.Runtime.Serialization.Formatters.Binary.BinaryFormatter xs = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
            xs.Binder = new QuestionBinder();
            Question question = xs.Deserialize(fs) as Question;
            question.MediaSrc = p.medpath + question.MediaSrc + p.recordtype;
            fs.Close();
            return question;

        }
        public List<string> src() { 
            List<string> src=new List<string>();
            // Eighteen blanks place this section's clip at index 18.
            for(int i=0;i<18;i++){
                src.Add(" ");
            }
            src.Add(MediaSrc);
            return src;
        }
        /// <summary>
        /// 随机生成试卷不带参数
        /// </summary>
        public Part5()
        {
            Random ro = new Random();
            string a;
            // The upper bound is files divided by 24, offset by 1001; with 48 files this gives
            // 1003, so Next(1001, 1003) picks paper 1001 or 1002.
            int i = System.IO.Directory.GetFiles(q.questionpath,"*"+q.xlhtype).Length/24+1001;
            int j = ro.Next(1001, i);
            a = "";
            // For j = 1002 the string builds up to 10020501.
            a += j;
            a += "0501";
            int k = int.Parse(a);
            LoadQuestion(k);
        }
        /// <summary>
        /// 按序列初始化题目
        /// </summary>
        public Part5(int papernumber)
        {
            
            // Paper 3 gives id 10030501.
            int i=1000+papernumber;
            string a=i+"0501";
            int j=int.Parse(a);
            LoadQuestion(j);
        }
    }
}
