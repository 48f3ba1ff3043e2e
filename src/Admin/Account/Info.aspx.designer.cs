namespace DraleLio.Admin.Account
{
    public partial class Info
    {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl info;
        protected global::System.Web.UI.HtmlControls.HtmlInputText txtUserName;
        protected global::System.Web.UI.HtmlControls.HtmlInputText txtEmail;
        protected global::System.Web.UI.HtmlControls.HtmlInputText txtFullName;
        protected global::System.Web.UI.HtmlControls.HtmlInputText txtBirthDay;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl lstGender;
        protected global::System.Web.UI.HtmlControls.HtmlInputText txtPhone;
        protected global::System.Web.UI.HtmlControls.HtmlTextArea txtAddress;
        protected global::System.Web.UI.WebControls.Button btnUpdate;
        protected global::System.Web.UI.WebControls.Button btnCancel;
    }
}
