/*
 * Loads two consecutive questions for the fourth section into a two-slot array and keeps the
 * content of the most recently loaded one in questionContent. Deserializenow turns each media name
 * into a full path, LoadQuestion records the content, and add stores the question. Both
 * constructors load a base id ending 0401 and the id one above it. src pads the list, adds a fixed
 * clip, then adds the first question's clip.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace question
{
    public class Part4
    {
        private string questionContent;
        path q=new path();
        /// <summary>
        /// Holds the two questions; the private field i counts how many are stored.
        /// </summary>
        private Question[] questionList = new Question[ 2 ];
        private int i = 0;
        public string QuestionContent
        {
            get { return questionContent; }
            set { questionContent = value; }
        }

        public Question getQuestion(int i)
        {
            return questionList[i];
        }

        private bool add(Question question)
        {
            // A third question is refused and not stored.
            if (this.i == 2)
                return false;
            this.questionList[this.i] = question;
            this.i++;
            return true;
        }
        public void LoadQuestion(int id)
        {
            Question question = Deserializenow(id);
            // Overwritten on each load, so after either constructor it holds the second question's
            // content.
            questionContent = question.QuestionContent;
            add(question);
        }
        private Question Deserializenow(int Id)
        {
            FileStream fs = new FileStream(q.questionpath + Convert.ToString(Id)+q.xlhtype, FileMode.Open, FileAccess.Read, FileShare.Read);
            System.Runtime.Serialization.Formatters.Binary.BinaryFormatter xs = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
            xs.Binder = new QuestionBinder();
            Question question = xs.Deserialize(fs) as Question;
            question.MediaSrc = q.medpath + question.MediaSrc + q.recordtype;
            fs.Close();
            return question;
        }
        public List<string> src()
        {
            List<string> src = new List<string>();
            // Sixteen blanks put the fixed clip at index 16 and the first question's clip at 17.
            for (int i = 0; i < 16; i++)
            {
                src.Add(" ");
            }
            src.Add(q.medpath + "0401" + q.recordtype);
            // Only slot 0 is used, so this throws NullReferenceException if nothing was loaded.
            src.Add(questionList[0].MediaSrc);
            return src;
        }
        /// <summary>
        /// 随机生成试卷
        /// </summary>
        public Part4()
        {

            // Random paper range is Next(1001, files/24+1001), upper bound excluded, so the last
            // paper can be drawn.
            int i = System.IO.Directory.GetFiles(q.questionpath,"*"+q.xlhtype).Length/24+1001;
            Random ro = new Random();
            int j = ro.Next(1001, i);
            string a;
            a = j+"0401";
            int k = int.Parse(a);
            LoadQuestion(k);
            // For base 10010401 the second id is 10010402.
            LoadQuestion(k + 1);

        }
        /// <summary>
        /// 按序列初始化图片题
        /// </summary>
        /// <param name="papernumber">传入第几份试卷</param>
        public Part4(int papernumber)
        {
            
            int i = 1000 + papernumber;
            string a = i + "0401";
            // Paper 4 gives 10040401, then 10040402 is loaded as well.
            int k = int.Parse(a);
            LoadQuestion(k);
            LoadQuestion(k + 1);
        }
    }

}
