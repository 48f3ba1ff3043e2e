/*
 * Data holder for a stored diagram record: a name, two integer IDs, a nullable version, and the
 * definition as raw bytes.
 */
using System;
using DraleLio.DAO;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace DraleLio
{
    public partial class sysdiagram
    {
        public string name { get; set; }
        public int principal_id { get; set; }
        public int diagram_id { get; set; }
        public Nullable<int> version { get; set; }
        public byte[] definition { get; set; }
    }
}
