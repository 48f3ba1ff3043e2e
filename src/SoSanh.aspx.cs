/*
 * Data holder for a slideshow entry: an ID, text fields including an image and a link, and two
 * integers, with no behavior.
 */
using DraleLio.DAO;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace DraleLio
{
    public partial class SLIDESHOW
    {
        public long ID { get; set; }
        public string TieuDe { get; set; }
        public string MoTa { get; set; }
        public int ThuTu { get; set; }
        public int TrangThai { get; set; }
        public string HinhAnh { get; set; }
        public string Link { get; set; }
    }
}
