/*
 * Loads ten questions for the second section, either consecutively from one numbered paper or in
 * three random groups (items 1–2, 3–5 and 6–10) where each group shares one randomly drawn paper.
 * LoadQuestion deserializes each id and appends it through add into a ten-slot array counted by
 * the field i. Ids ending in 3 get their content replaced by an image path. src returns a fixed
 * clip followed by the clips of slots 0, 2 and 5.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace question
{
    public class Part2
    {
        path q=new path();
        private Question[] questionList = new Question[ 10 ];
        private int i = 0;
        public void LoadQuestion(int id)
        {
            Question question = Deserializenow(id);
            add(question);
        }
        public Question Deserializenow(int Id)
        {
            FileStream fs = new FileStream(q.questionpath + Convert.ToString(Id) + q.xlhtype, FileMode.Open, FileAccess.Read, FileShare.Read);
            System.Runtime.Serialization.Formatters.Binary.BinaryFormatter xs = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
            xs.Binder = new QuestionBinder();
            Question question = xs.Deserialize(fs) as Question;
            // Uses the parameter Id: true when its last digit is 3, e.g. 10010203 − 3 = 10010200,
            // and 10010200 % 10 = 0.
            if ((Id-3)%10==0)
            {
                // The stored content is replaced by a path built from the id itself under tppath
                // with the bgtype extension.
                question.QuestionContent = q.tppath + Id + q.bgtype;
            }
            question.OriginalArticle = question.OriginalArticle.Replace("\\n", "\n");
            question.MediaSrc = q.medpath + question.MediaSrc + q.recordtype;
            fs.Close();
            return question;
        }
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
            if (i == 10)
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
            // Both bounds are inclusive; an l above 9 throws and an l below i gives an empty list.
            List<Question> question = new List<Question>();
            for (int j = i; j <= l; j++)
            {
                question.Add(questionList[j]);
            }
            return question;
        }
        public List<string> src()
        {
            List<string> src = new List<string>();
            src.Add(q.medpath + "0201" + q.recordtype);
            // In the random constructor slots 0, 2 and 5 hold items 1, 3 and 6, the first question
            // of each group; fewer than six loaded questions make this throw.
            src.Add(questionList[0].MediaSrc);
            src.Add(questionList[2].MediaSrc);
            src.Add(questionList[5].MediaSrc);
            return src;
        }
        /// <summary>
        ///  随机生成试卷
        /// </summary>
        public Part2()
        {

            // Same paper bound as the other sections: file count divided by 24, plus 1001.
            int i = System.IO.Directory.GetFiles(q.questionpath,"*"+q.xlhtype).Length/24+1001;
            Random ro = new Random();
            // Drawn once per group, so every question in a group comes from the same paper.
            int j = ro.Next(1001, i);
            int mark = 1;
            //选取试卷
            for (int j1 = 1; j1 < 3;j1++ )
            {
                // For j = 1002 and mark = 1 the id is 10020000 + 200 + 1 = 10020201.
                int target = (j * 10000) + 200 + mark;
                LoadQuestion(target);
                mark++;
            }
            j = ro.Next(1001, i);
            // The second group covers items 3 to 5 from a newly drawn paper.
            mark = 3;
            for (int j1 = 1; j1 < 4; j1++)
            {
                int target = (j * 10000) + 200 + mark;
                LoadQuestion(target);
                mark++;
            }
            j = ro.Next(1001, i);
            // The third group covers items 6 to 10, so the last id ends 0210.
            mark = 6;
            for (int j1 = 1; j1 < 6; j1++)
            {
                int target = (j * 10000) + 200 + mark;
                LoadQuestion(target);
                mark++;
                
            }
        }
        /// <summary>
        /// 按序列初始化题目
        /// </summary>
        public Part2(int papernumber)
        {
            
            // Paper 7 gives start id 10070201 and loads through 10070210.
            int i = 1000 + papernumber;
            string a = i + "0201";
            int j = int.Parse(a);
            for (int k = j; k < j + 10; k++)
            {
                LoadQuestion(k);
            }
        }
    }
}
