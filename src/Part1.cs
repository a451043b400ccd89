/*
 * Builds a set of ten questions by reading binary-serialized Question files from the question
 * directory and turning their media and image names into full paths. Each constructor works out
 * numeric ids, and LoadQuestion deserializes each one and appends it through add into a fixed
 * ten-slot array, with the field i counting the filled slots. Callers then read questions back by
 * index through getQuestion or getListQusetion, and src returns the media paths with one fixed
 * clip in front.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace question
{
    public class Part1
    {
        /// <summary>
        /// Field initializers run before any constructor body, so q has already read path.txt when
        /// the constructors start building ids.
        /// </summary>
        path q=new path();
        /// <summary>
        /// Holds at most ten questions in load order; slots not yet loaded stay null.
        /// </summary>
        private Question[] questionList = new Question[ 10 ];
        /// <summary>
        /// Next free slot in questionList and the count of loaded questions, from 0 to 10.
        /// </summary>
        private int i = 0;

        public void LoadQuestion(int id)
        {
            // The bool from add is discarded, so after ten questions a further load still reads
            // the file but keeps nothing.
            Question question = Deserializenow(id);
            add(question);
        }
        public Question Deserializenow(int Id)
        {
            // The file name is the question directory, the decimal id and the xlhtype extension;
            // FileMode.Open throws if that file does not exist.
            FileStream fs = new FileStream(q.questionpath + Convert.ToString(Id)+q.xlhtype, FileMode.Open, FileAccess.Read, FileShare.Read);
            System.Runtime.Serialization.Formatters.Binary.BinaryFormatter xs = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
            // QuestionBinder only lets the Question type through; any other type name in the
            // stream makes deserialization throw.
            xs.Binder = new QuestionBinder();
            Question question = xs.Deserialize(fs) as Question;
            // Tests the Id stored in the file, not the parameter; for ids ending 01 to 04 (e.g.
            // 10010103 % 100 = 3) the three answers are names that become image paths under
            // tppath.
            if (question.Id % 100 < 5)
            {
                question.AnswerA = q.tppath + question.AnswerA + q.tptype;
                question.AnswerB = q.tppath + question.AnswerB + q.tptype;
                question.AnswerC = q.tppath + question.AnswerC + q.tptype;
            }
            // Stored text marks line breaks with a literal backslash-n pair, turned into real
            // newlines here.
            question.OriginalArticle = question.OriginalArticle.Replace("\\n","\n");
            question.MediaSrc = q.medpath + question.MediaSrc + q.recordtype;
            fs.Close();
            return question;
        }
        /// <summary>
        /// Valid indexes are 0 to 9; an unfilled slot returns null and a larger index throws
        /// IndexOutOfRangeException.
        /// </summary>
        public Question getQuestion(int i)
        {
            return questionList[i];
        }
        /// <summary>
        /// 增加题目
        /// </summary>
        /// <param name="question">题目</param>
        /// <returns>是否增加成功</returns>
        public bool add(Question question)
        {
            if (this.i == 10)
                return false;
            this.questionList[this.i] = question;
            this.i++;
            return true;
        }
        /// <summary>
        /// 得到图片题库
        /// </summary>
        public List<Question> getListQusetion(int i, int l)
        {
            // Both bounds are inclusive: (0, 3) returns four questions, an l above 9 throws, and
            // an l below i returns an empty list.
            List<Question> question = new List<Question>();
            for (int j = i; j <= l; j++)
            {
                question.Add(questionList[j]);
            }
            return question;
        }

        public List<string> src()
        {
            // Index 0 is a fixed clip named 0101; entries 1 to 10 are the clips of slots 0 to 9,
            // so all ten slots must be filled.
            List<string> src = new List<string>();
            src.Add(q.medpath + "0101" + q.recordtype);
            for (int i = 1; i < 11; i++)
            {
                src.Add(questionList[i-1].MediaSrc);
            }
            return src;
        }
        /// <summary>
        /// 随机生成试卷
        /// </summary>
        public Part1()
        {
            // Upper bound for paper numbers: 72 files give 72/24 = 3, plus 1001 is 1004, so papers
            // 1001 to 1003 can be drawn; fewer than 24 files give 1001 and only paper 1001.
            int i = System.IO.Directory.GetFiles(q.questionpath,"*"+q.xlhtype).Length/24+1001;
            string a;
            Random ro = new Random();
            // Each item draws its own paper, so items can come from different papers.
            for (int j = 1; j < 5; j++)
            {

                int k = ro.Next(1001, i);
                // Next upper bound is excluded, so l is 1 to 4.
                int l = ro.Next(1, 5);
                // For k = 1002 and l = 3 the string is 10020103, parsed into the id.
                a = Convert.ToString(k) + "010" + Convert.ToString(l);
                int b = int.Parse(a);
                LoadQuestion(b);
            }
            for (int j = 5; j < 11; j++)
            {

                int k = ro.Next(1001, i);
                // l is 5 to 10, so c is 105-110 and the id ends 0105-0110.
                int l = ro.Next(5, 11);
                int c = 100 + l;
                // For k = 1001 and l = 7, c is 107 and the id is 10010107.
                a = Convert.ToString(k) + "0" + c;
                int b = int.Parse(a);
                LoadQuestion(b);
            }
        }

        /// <summary>
        /// 按序列初始化图片题
        /// </summary>
        /// <param name="paperNumber">传入第几份试卷</param>
        public Part1(int paperNumber)
        {
            // Paper 5 gives 1005 and start id 10050101, then loads 10050101 to 10050110 in order.
            int i = 1000 + paperNumber;
            string a = i + "0101";
            int j = int.Parse(a);
            for (int k = j; k < j + 10; k++)
            {
                LoadQuestion(k);
            }
        }
        //构造函数

        public Part1(string path)
        {
            // Builds the same random selection as the parameterless constructor.
            int i = System.IO.Directory.GetFiles(q.questionpath,"*"+q.xlhtype).Length/24+1001;
            string a;
            Random ro = new Random();
            for (int j = 1; j < 5; j++)
            {

                int k = ro.Next(1001, i);
                int l = ro.Next(1, 5);
                a = Convert.ToString(k) + "010" + Convert.ToString(l);
                int b = int.Parse(a);
                LoadQuestion(b);
            }
            for (int j = 5; j < 11; j++)
            {

                int k = ro.Next(1001, i);
                int l = ro.Next(5, 11);
                int c = 100 + l;
                a = Convert.ToString(k) + "0" + c;
                int b = int.Parse(a);
                LoadQuestion(b);
            }
        }
        public Part1(int paperNumber, string path)
        {
            // Loads the same ten consecutive ids as Part1(int).
            int i = 1000 + paperNumber;
            string a = i + "0101";
            int j = int.Parse(a);
            for (int k = j; k < j + 10; k++)
            {
                LoadQuestion(k);
            }
        }
    }
}
