/*
 * Turns upload metadata into display text: a MIME type becomes a Chinese category name and a byte
 * count becomes a scaled size.
 */
using System;

namespace AlriLin
{
    /// <summary>
    /// 上传文件的类型、大小显示转换
    /// </summary>
    public class stringConver
    {
        /// <summary>
        /// 文件类型（ContentType）转成显示名称
        /// </summary>
        public static string FileType(string contentType)
        {
            if (string.IsNullOrEmpty(contentType))
            {
                return "";
            }
            // The checks run in order on a lower-cased copy and the first match wins; an unmatched
            // type is returned with its original casing.
            string type = contentType.ToLower();
            if (type.StartsWith("image/")) return "图片";
            if (type.StartsWith("text/")) return "文本文件";
            if (type.Contains("msword") || type.Contains("wordprocessing")) return "Word文档";
            if (type.Contains("ms-excel") || type.Contains("spreadsheet")) return "Excel表格";
            if (type.Contains("powerpoint") || type.Contains("presentation")) return "PowerPoint演示文稿";
            if (type.Contains("pdf")) return "PDF文档";
            if (type.Contains("zip") || type.Contains("rar")) return "压缩文件";
            return contentType;
        }

        /// <summary>
        /// 文件大小（字节数）转成 B/KB/MB/GB
        /// </summary>
        public static string FormatFileSize(string sizeText)
        {
            double size;
            if (!double.TryParse(sizeText, out size))
            {
                return "";
            }
            string[] units = { "B", "KB", "MB", "GB" };
            int i = 0;
            // Divides by 1024 until the value is below 1024 or GB is reached, so 1536 gives "1.5
            // KB" and larger sizes stay in GB; under 1024 bytes the raw number is shown, e.g. "512
            // B".
            while (size >= 1024 && i < units.Length - 1)
            {
                size /= 1024;
                i++;
            }
            return i == 0 ? size + " " + units[0] : size.ToString("0.##") + " " + units[i];
        }
    }
}
