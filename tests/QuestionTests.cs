/*
 * Tests serilize and the five sections against sample paper 1001, whose text files are converted
 * to binary before every test. Expected strings are built from path's directories and extensions,
 * so the tests depend on path.txt and the shared files on disk. One test temporarily copies the
 * paper as 1002 to check that random sections reach every paper and every slot range. Another
 * writes a foreign object graph and expects deserialization to refuse it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using Xunit;

// Every test reads path.txt and writes binary files relative to the current directory.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace question.tests
{
    public class QuestionTests
    {
        /// <summary>
        /// Supplies the directories (questionpath, medpath, tppath) and extensions (recordtype,
        /// tptype, bgtype, xlhtype) from which expected values are built.
        /// </summary>
        path q = new path();

        /// <summary>
        /// 每个测试前将样卷1001的文本转为二进制，如同调用者那样
        /// </summary>
        public QuestionTests()
        {
            // xUnit creates a new instance per test, so this conversion runs before each test.
            // File names must parse as integers.
            foreach (string file in Directory.GetFiles(q.questionpath, "*.txt"))
            {
                new serilize().Serializenow(int.Parse(Path.GetFileNameWithoutExtension(file)));
            }
        }

        /// <summary>
        /// For example, Media("0101") is the recording expected first in Part1's src().
        /// </summary>
        string Media(string name)
        {
            return q.medpath + name + q.recordtype;
        }

        [Fact]
        public void SerializenowKeepsEveryField()
        {
            // Deleting the binary first makes the assertions check a file Serializenow has just
            // written.
            File.Delete(q.questionpath + "10010106" + q.xlhtype);
            new serilize().Serializenow(10010106);
            // Deserializenow takes any id; 10010106 is a Part1 question, read here through a Part5
            // instance.
            Question question = new Part5(1).Deserializenow(10010106);
            Assert.Equal(10010106, question.Id);
            Assert.Equal("What is the woman's job?", question.QuestionContent);
            Assert.Equal("A nurse.", question.AnswerA);
            Assert.Equal("A teacher.", question.AnswerB);
            Assert.Equal("A driver.", question.AnswerC);
            Assert.Equal("A", question.RightAnswer);
            // The stored text keeps backslash-n as two characters, while Part1LoadsSectionOne
            // expects a real line break, so the sections do that conversion.
            Assert.Equal("M: Do you work at the school?\\nW: No, I work at the hospital.", question.OriginalArticle);
            Assert.Equal(Media("10010106"), question.MediaSrc);
        }

        [Fact]
        public void Part1LoadsSectionOne()
        {
            Part1 part = new Part1(1);
            // Question index 3 (id 10010104) has picture answers: tppath + id + letter + tptype.
            Assert.Equal(q.tppath + "10010104A" + q.tptype, part.getQuestion(3).AnswerA);
            Assert.Equal(q.tppath + "10010104C" + q.tptype, part.getQuestion(3).AnswerC);
            // Index 4 keeps text answers.
            Assert.Equal("At 7:00.", part.getQuestion(4).AnswerA);
            Assert.Equal("W: Can I help you?\nM: Yes, I'd like a pair of sports shoes.", part.getQuestion(0).OriginalArticle);
            List<Question> list = part.getListQusetion(0, 9);
            Assert.Equal(10010110, list[9].Id);
            Assert.False(part.add(new Question()));
            // The string-taking constructor loads the same numbered paper.
            Assert.Equal(10010105, new Part1(1, "").getQuestion(4).Id);
            // Both random constructors fill slots 0 to 3 from ids ending 101 to 104, and slots 4
            // to 9 from those ending 105 to 110.
            foreach (Part1 random in new Part1[] { new Part1(), new Part1("") })
            {
                Assert.InRange(random.getQuestion(3).Id, 10010101, 10010104);
                Assert.InRange(random.getQuestion(9).Id, 10010105, 10010110);
            }
        }

        [Fact]
        public void Part2TurnsQuestion03IntoATablePicture()
        {
            Part2 part = new Part2(1);
            // Question 03 (index 2) has its content replaced by a table picture, tppath + id +
            // bgtype.
            Assert.Equal(q.tppath + "10010203" + q.bgtype, part.getQuestion(2).QuestionContent);
            Assert.Equal("When is Lucy's music class?", part.getQuestion(3).QuestionContent);
            Part2 random = new Part2();
            // Random Part2 keeps slot order, so index i always holds id 10010201 + i.
            for (int i = 0; i < 10; i++)
            {
                Assert.Equal(10010201 + i, random.getQuestion(i).Id);
            }
        }

        [Fact]
        public void Part3LoadsSectionThree()
        {
            Part3 part = new Part3(1);
            // The picture comes from questionpath, not tppath.
            Assert.Equal(q.questionpath + "10010301" + q.tptype, part.QuestionContent);
            Assert.Equal("Hello, my name is Tom. I am twelve years old.\nI am in Class Three.", part.OriginalArticle);
            Assert.Equal(Media("10010301"), part.MediaSrc);
            // While 1001 is the only paper, a random Part3 must land on it.
            Assert.Equal(Media("10010301"), new Part3().MediaSrc);
        }

        [Fact]
        public void Part4KeepsTheSecondQuestionsContent()
        {
            Part4 part = new Part4(1);
            Assert.Equal(10010401, part.getQuestion(0).Id);
            Assert.Equal(10010402, part.getQuestion(1).Id);
            // The section's QuestionContent is the second question's content.
            Assert.Equal("Retell the story in your own words.", part.QuestionContent);
            Assert.Equal(10010402, new Part4().getQuestion(1).Id);
        }

        [Fact]
        public void Part5LoadsSectionFive()
        {
            Part5 part = new Part5(1);
            Assert.Equal("Answer the question:\nWhat do you usually do at weekends?", part.QuestionContent1);
            Assert.Equal("I usually help my parents and read books.\nSometimes I play football.", part.RightAnswer1);
            Assert.Equal("At weekends many students do their homework and play sports.", part.OriginalArticle);
            Assert.Equal(Media("10010501"), part.MediaSrc);
            Assert.Equal(Media("10010501"), new Part5().MediaSrc);
        }

        [Fact]
        public void EachSectionsSrcList()
        {
            List<string> src = new Part1(1).src();
            // Part1 gives the intro recording plus ten question recordings, 11 in all. The later
            // counts add up as 11 + 4 + 1 = 16, then 16 + 2 = 18, then 18 + 1 = 19, with each
            // section's own recordings last.
            Assert.Equal(11, src.Count);
            Assert.Equal(Media("0101"), src[0]);
            Assert.Equal(Media("10010110"), src[10]);
            // Part2 lists its intro and only questions 01, 03 and 06.
            Assert.Equal(new List<string> { Media("0201"), Media("10010201"), Media("10010203"), Media("10010206") }, new Part2(1).src());
            src = new Part3(1).src();
            Assert.Equal(16, src.Count);
            Assert.Equal(Media("10010301"), src[15]);
            src = new Part4(1).src();
            Assert.Equal(18, src.Count);
            Assert.Equal(Media("0401"), src[16]);
            Assert.Equal(Media("10010401"), src[17]);
            src = new Part5(1).src();
            Assert.Equal(19, src.Count);
            Assert.Equal(Media("10010501"), src[18]);
        }

        [Fact]
        public void RandomSectionsDrawEveryPaperAndSlot()
        {
            // A second paper, 1002, written from the shipped one.
            string[] papers = Directory.GetFiles(q.questionpath, "1001*.txt");
            // The "/" prefix limits the rename to the start of the file name. Substring(4, 4)
            // keeps the section and slot, so "10010203.txt" becomes id 10020203.
            foreach (string file in papers)
            {
                File.WriteAllText(file.Replace("/1001", "/1002"), File.ReadAllText(file).Replace("1001", "1002"));
                new serilize().Serializenow(int.Parse("1002" + Path.GetFileName(file).Substring(4, 4)));
            }
            try
            {
                HashSet<string> seen = new HashSet<string>();
                // An id splits into paper and slot. For example, 10020104 gives paper 1002 and
                // slot 104, and both are recorded under the section's label.
                Action<string, int, int, int> saw = (part, id, low, high) =>
                {
                    Assert.InRange(id / 10000, 1001, 1002);
                    Assert.InRange(id % 10000, low, high);
                    seen.Add(part + id / 10000);
                    seen.Add(part + id % 10000);
                };
                // Sixty rounds give each random choice many draws to reach both papers and the
                // extreme slots.
                for (int n = 0; n < 60; n++)
                {
                    Part1[] part1 = { new Part1(), new Part1("") };
                    for (int p = 0; p < 2; p++)
                    {
                        for (int i = 0; i < 10; i++)
                        {
                            // p separates Part1() from Part1("") so each random constructor is
                            // checked on its own.
                            saw("Part1." + p + ":", part1[p].getQuestion(i).Id, i < 4 ? 101 : 105, i < 4 ? 104 : 110);
                        }
                    }
                    Part2 part2 = new Part2();
                    for (int i = 0; i < 10; i++)
                    {
                        saw("Part2:", part2.getQuestion(i).Id, 201 + i, 201 + i);
                    }
                    // Part3 and Part5 are checked by the id in their media file name.
                    saw("Part3:", int.Parse(Path.GetFileNameWithoutExtension(new Part3().MediaSrc)), 301, 301);
                    saw("Part4:", new Part4().getQuestion(1).Id, 402, 402);
                    saw("Part5:", int.Parse(Path.GetFileNameWithoutExtension(new Part5().MediaSrc)), 501, 501);
                }
                foreach (string part in new string[] { "Part1.0:", "Part1.1:", "Part2:", "Part3:", "Part4:", "Part5:" })
                {
                    // Every section must have drawn paper 1002 at least once.
                    Assert.Contains(part + 1002, seen);
                }
                foreach (string part in new string[] { "Part1.0:", "Part1.1:" })
                {
                    // Both Part1 ranges must be reached up to their top slots.
                    Assert.Contains(part + 104, seen);
                    Assert.Contains(part + 110, seen);
                }
            }
            finally
            {
                // Removing both the text and binary copies keeps later tests seeing only paper
                // 1001, even when an assertion fails.
                foreach (string file in papers)
                {
                    File.Delete(file.Replace("/1001", "/1002"));
                    File.Delete(Path.ChangeExtension(file.Replace("/1001", "/1002"), q.xlhtype));
                }
            }
        }

        [Fact]
        public void QuestionBinderRefusesAnotherType()
        {
            // Id 10019901 belongs to no section.
            string file = q.questionpath + "10019901" + q.xlhtype;
            using (FileStream fs = new FileStream(file, FileMode.Create))
            {
                new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter().Serialize(fs, new ArrayList());
            }
            try
            {
                // The ArrayList graph must be rejected with SerializationException instead of
                // being returned as a Question.
                Assert.Throws<SerializationException>(() => new Part5(1).Deserializenow(10019901));
            }
            finally
            {
                // The file is deleted even if the assertion fails.
                File.Delete(file);
            }
        }
    }
}
