/*
 * Converts every question text file into its binary form, then loads the five exam sections and
 * prints them. The sections come either from the paper numbered by the first argument or from a
 * random pick. Conversion has to finish before any Part constructor runs, because the loop over
 * text files comes first. Each section prints its questions and then its list of media paths from
 * src().
 */
using System;
using System.IO;

namespace question
{
    class Program
    {
        /// <summary>
        /// 将题库文本转为二进制，再按试卷号（不带参数则随机）加载五个部分并打印
        /// </summary>
        /// <param name="args">第几份试卷，可省略</param>
        static void Main(string[] args)
        {
            serilize s = new serilize();
            // Each text file's name without extension must be a whole number, which becomes the
            // question id. For example, "10010106.txt" gives 10010106, and a non-numeric name
            // makes int.Parse throw.
            foreach (string file in Directory.GetFiles(new path().questionpath, "*.txt"))
            {
                s.Serializenow(int.Parse(Path.GetFileNameWithoutExtension(file)));
            }
            bool random = args.Length == 0;
            // n stays 0 when no argument is given and is never passed in that case. The argument
            // must parse as an integer, so "1" selects paper 1001, as the tests load it with
            // Part1(1).
            int n = random ? 0 : int.Parse(args[0]);

            Part1 part1 = random ? new Part1() : new Part1(n);
            // Indices 0 to 9 are inclusive, giving ten questions.
            foreach (Question question in part1.getListQusetion(0, 9))
                Console.WriteLine(question);
            Console.WriteLine(string.Join(", ", part1.src()));

            Part2 part2 = random ? new Part2() : new Part2(n);
            foreach (Question question in part2.getListQusetion(0, 9))
                Console.WriteLine(question);
            Console.WriteLine(string.Join(", ", part2.src()));

            Part3 part3 = random ? new Part3() : new Part3(n);
            Console.WriteLine(part3.QuestionContent + "\n" + part3.OriginalArticle + "\n" + part3.MediaSrc);
            Console.WriteLine(string.Join(", ", part3.src()));

            Part4 part4 = random ? new Part4() : new Part4(n);
            // Part4 holds two questions, at indices 0 and 1.
            Console.WriteLine(part4.getQuestion(0) + "\n" + part4.getQuestion(1));
            Console.WriteLine(string.Join(", ", part4.src()));

            Part5 part5 = random ? new Part5() : new Part5(n);
            Console.WriteLine(part5.QuestionContent1 + "\n" + part5.OriginalArticle + "\n" + part5.RightAnswer1 + "\n" + part5.MediaSrc);
            Console.WriteLine(string.Join(", ", part5.src()));
        }
    }
}
