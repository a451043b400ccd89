/*
 * Reads the first line of path.txt, split on carets, and exposes the folder and extension settings
 * the question loaders use. Field 0 is one base folder shared by the image, media and question
 * paths; fields 1 to 4 are the media, image, serialized-file and background extensions. The folder
 * properties prefix the current directory and append a fixed subfolder.
 */
using System;
using System.Text;
using System.IO;

namespace question
{
    public class path
    {
        string tppath1, medpath1, questionpath1, recordtype1, tptype1, xlhtype1, bgtype1,nowPath;
        //文件存放目录
        /// <summary>
        /// path构造函数，是从path.txt文本中获取路径名称
        /// </summary>
        public path()
        {
            // Code-page encodings such as GB2312 are not available on .NET Core until this
            // provider is registered; GetEncoding would throw otherwise.
            Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
            StreamReader sr2 = new StreamReader(@"path.txt", Encoding.GetEncoding("GB2312"));
            string strTemp = sr2.ReadLine();
            // The line needs at least five caret-separated fields or the indexing below throws; an
            // empty file makes ReadLine return null and Split throw.
            string[] readTxt = strTemp.Split('^');
            // Backslashes become forward slashes, e.g. C:\app becomes C:/app, to match the /
            // separators appended by the properties.
            nowPath = Directory.GetCurrentDirectory().Replace("\\", "/");
            tppath1 = readTxt[0];
            medpath1 = readTxt[0];
            questionpath1 = readTxt[0];
            recordtype1 = readTxt[1];
            tptype1 = readTxt[2];
            xlhtype1 = readTxt[3];
            bgtype1 = readTxt[4];
            sr2.Close();
        }
        //tppath的属性及其get和set方法
        public string tppath
        {
            // With current directory C:/app and base folder /data/ this gives C:/app/data/tp/; the
            // setter replaces only the middle part.
            get { return nowPath+tppath1 + "tp/"; }
            set { tppath1 = value; }
        }
        public string medpath
        {
            get { return nowPath + medpath1 + "record/"; }
            set { medpath1 = value; }
        }
        public string questionpath
        {
            get { return nowPath + questionpath1 + "question/"; }
            set { questionpath1 = value; }
        }
        public string recordtype
        {
            get { return recordtype1; }
            set { recordtype1 = value; }
        }
        public string tptype
        {
            get { return tptype1; }
            set { tptype1 = value; }
        }

        public string xlhtype
        {
            get { return xlhtype1; }
            set { xlhtype1 = value; }
        }
        public string bgtype
        {
            get { return bgtype1; }
            set { bgtype1 = value; }
        }
    }
}
