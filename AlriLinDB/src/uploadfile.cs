/*
 * Saves a file uploaded through a DevExpress control into the folder that UpPath maps to on the
 * server. The file gets either a generated timestamp-and-random name or a base name from the
 * caller, and it keeps the original extension. The method returns a fileinfor that describes the
 * saved file. UpPath must be set before saving, and tRelativePath is only copied into the result.
 * An invalid upload writes nothing and returns a fileinfor whose AbsolutePath is an empty string.
 * The static helpers delete a file or map a virtual path, and they turn any exception into false
 * or an empty string.
 */
using DevExpress.Web.ASPxEditors;
using DevExpress.Web.ASPxUploadControl;
using System;
using System.IO;
using System.Web;

namespace AlriLinDB
{
    public class uploadfile
    {
        /// <summary>
        /// This virtual path is passed to Server.MapPath on every save, so it must be set first,
        /// and each save needs a current HTTP request.
        /// </summary>
        public string UpPath;       //上载目录
        /// <summary>
        /// This value is not used to build any path; it is only copied into the RelativePath of the
        /// result.
        /// </summary>
        public string tRelativePath;//相对路径

        // 保存 文件 返回 FileInfo
        public fileinfor SavePostedFile(UploadedFile uploadedFile)
        {
            if (uploadedFile.IsValid)
            {
                //构造新的文件名
                DateTime dt = DateTime.Now;
                // The extension is taken as the text after the last dot. For example, "a.b.PNG"
                // gives "PNG" with its case kept, while a name with no dot, such as "readme",
                // gives the whole name "readme".
                string[] ns = uploadedFile.FileName.Split('.');
                // The parts of the time are joined without padding or separators, followed by a
                // random number from 0 to 999. For example, 9:05:07.042 contributes "9", "5", "7"
                // and "42".
                string newname = string.Format("{0}{1}{2}{3}{4}{5}{6}{7}.{8}", dt.Year.ToString(), dt.Month.ToString(), dt.Day.ToString(), dt.Hour.ToString(), dt.Minute.ToString(), dt.Second.ToString(), dt.Millisecond.ToString(), new Random().Next(1000).ToString(), ns[ns.Length - 1]);
                string absolutePath = HttpContext.Current.Server.MapPath(UpPath); //上载绝径路径
                string fullDirFile = Path.Combine(absolutePath, newname);
                uploadedFile.SaveAs(fullDirFile);
                fileinfor model = new fileinfor();
                model.NewFileName = newname;
                model.FileName = uploadedFile.FileName;
                model.AbsolutePath = absolutePath;
                model.RelativePath = tRelativePath;
                model.FileType = uploadedFile.ContentType;
                model.FileSize = uploadedFile.ContentLength;
                return model;
            }
            else
            {
                // On failure, only AbsolutePath is set, to "", and every other property stays null
                // or 0, so callers should check AbsolutePath to detect the failure.
                fileinfor model = new fileinfor();
                model.AbsolutePath = "";
                return model;
            }
        }

        // 保存 文件 返回 FileInfo
        public fileinfor SavePostedFile(UploadedFile uploadedFile, string fnnm)
        {
            if (uploadedFile.IsValid)
            {
                //构造新的文件名
                DateTime dt = DateTime.Now;
                string[] ns = uploadedFile.FileName.Split('.');
                // The caller's base name is used as given, and only the extension comes from the
                // upload. For example, fnnm "emp12" with the upload "photo.jpg" gives "emp12.jpg".
                string newname = string.Format("{0}.{1}", fnnm, ns[ns.Length - 1]);
                string absolutePath = HttpContext.Current.Server.MapPath(UpPath); //上载绝径路径
                string fullDirFile = Path.Combine(absolutePath, newname);
                uploadedFile.SaveAs(fullDirFile);
                fileinfor model = new fileinfor();
                model.NewFileName = newname;
                model.FileName = uploadedFile.FileName;
                model.AbsolutePath = absolutePath;
                model.RelativePath = tRelativePath;
                model.FileType = uploadedFile.ContentType;
                model.FileSize = uploadedFile.ContentLength;
                return model;
            }
            else
            {
                fileinfor model = new fileinfor();
                model.AbsolutePath = "";
                return model;
            }
        }
        
        // 删除指定文件夹中的文件
        public static bool DeleteFile(string dirfile)
        {
            // Returns true only when the file existed and was deleted. A missing file, or any
            // exception such as an invalid path or denied access, returns false.
            try
            {
                FileInfo fle = new FileInfo(dirfile);
                if (fle.Exists) { fle.Delete(); return true; }
                else return false;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public static string getAbsolutePath(string lpath)
        {
            try
            {
                // Resolves the path against the current request, and any failure returns ""
                // instead of throwing.
                return HttpContext.Current.Server.MapPath(lpath); //上载绝径路径
            }
            catch (Exception)
            {
                return "";
            }
        }
    }


    /// <summary>
    /// Holds the result of a save: the generated name, the original name, the folder, the relative
    /// path, the content type and the size in bytes.
    /// </summary>
    public class fileinfor
    {
        private string tNewFileName;        //新文件名
        private string tFileName;           //原文件名
        private string tAbsolutePath;       //绝径路径
        private string tRelativePath;       //相对路径
        private string tFileType;           //文件类型
        /// <summary>
        /// The size is an int copied from ContentLength.
        /// </summary>
        private int tFileSize;              //文件长度

        public string NewFileName { get => tNewFileName; set => tNewFileName = value; }
        public string FileName { get => tFileName; set => tFileName = value; }
        public string AbsolutePath { get => tAbsolutePath; set => tAbsolutePath = value; }
        public string RelativePath { get => tRelativePath; set => tRelativePath = value; }
        public string FileType { get => tFileType; set => tFileType = value; }
        public int FileSize { get => tFileSize; set => tFileSize = value; }
    }
}
