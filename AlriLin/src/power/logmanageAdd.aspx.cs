/*
 * Lets a user replace one of four header images, chosen by the indx query parameter. On first load
 * it previews the current image at its fixed pixel size and shows that size as a hint. The upload
 * handler maps the same indx to a file name, deletes the existing JPEG under ~/image/ and saves
 * the uploaded file under that name.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Linq;
using DevExpress.Web.ASPxUploadControl;
using AlriLinDB;

namespace AlriLin.power
{
    public partial class logmanageAdd : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!Page.IsPostBack)
            {
                string indx = Request.QueryString["indx"];
                // Any indx other than "1" to "4" leaves the image and label as the markup set
                // them.
                switch (indx)
                {
                    case "1":
                        Image1.ImageUrl = "~/image/logo_l.jpg";
                        Image1.Width = Unit.Pixel(229);
                        Image1.Height = Unit.Pixel(95);
                        ASPxLabel1.Text = "(229 X 95)";
                        break;
                    case "2":
                        Image1.ImageUrl = "~/image/TITLE.jpg";
                        Image1.Width = Unit.Pixel(400);
                        Image1.Height = Unit.Pixel(95);
                        ASPxLabel1.Text = "(400 X 95)";
                        break;
                    case "3":
                        Image1.ImageUrl = "~/image/logo_m.jpg";
                        Image1.Width = Unit.Pixel(9);
                        Image1.Height = Unit.Pixel(95);
                        ASPxLabel1.Text = "(9 X 95)";
                        break;
                    case "4":
                        Image1.ImageUrl = "~/image/logo_r1.jpg";
                        Image1.Width = Unit.Pixel(469);
                        Image1.Height = Unit.Pixel(95);
                        ASPxLabel1.Text = "(469 X 95)";
                        break;
                }
            }
        }

        protected void uploader_FileUploadComplete(object sender, FileUploadCompleteEventArgs e)
        {
            // indx is read again here because the upload arrives on a later request, and Page_Load
            // uses it only on the first load.
            string indx = Request.QueryString["indx"];
            string pointName = "";
            switch (indx)
            {
                case "1":
                    pointName = "logo_l";
                    break;
                case "2":
                    pointName = "TITLE";
                    break;
                case "3":
                    pointName = "logo_m";
                    break;
                case "4":
                    pointName = "logo_r1";
                    break;
            } 
            uploadfile fl = new uploadfile();
            fl.UpPath = "~/image/";
            fl.tRelativePath = "/image/";

            // For indx "2" this is the absolute path of ~/image/TITLE.jpg; an indx outside "1" to
            // "4" leaves pointName empty.
            string strFile = uploadfile.getAbsolutePath("~/image/") + pointName + ".jpg";
            // Invalid uploads return before anything is deleted, so the current image stays in
            // place.
            if (!e.IsValid || e.UploadedFile == null || !e.UploadedFile.IsValid)
                return;
            //先删除原文件
            uploadfile.DeleteFile(strFile);
            //保存图片
            fileinfor fn = fl.SavePostedFile(e.UploadedFile,pointName);
  
        }
    }
}
