// Stand-in piece for the host: Mono's System.Web has FileUpload without the multi-file members
// of .NET 4.5 (AllowMultiple, HasFiles, PostedFiles) that the admin's product pages call. The
// pages of the DraleLio namespaces that say FileUpload get this control, which adds them on top
// of Mono's: every file posted under the control's name.
using System.Collections.Generic;
using System.Web;
using System.Web.UI;

namespace DraleLio
{
    public class FileUpload : System.Web.UI.WebControls.FileUpload
    {
        public new bool AllowMultiple { get; set; }

        public new bool HasFiles
        {
            get { return PostedFiles.Count > 0; }
        }

        public new IList<HttpPostedFile> PostedFiles
        {
            get
            {
                var files = new List<HttpPostedFile>();
                HttpFileCollection posted = Page.Request.Files;
                for (int i = 0; i < posted.Count; i++)
                    if (posted.GetKey(i) == UniqueID && posted[i].FileName != string.Empty)
                        files.Add(posted[i]);
                return files;
            }
        }

        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            base.AddAttributesToRender(writer);
            if (AllowMultiple)
                writer.AddAttribute("multiple", "multiple");
        }
    }
}
