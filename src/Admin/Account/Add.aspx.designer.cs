namespace DraleLio.Admin.Account
{
    public partial class Add
    {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl info;
        protected global::System.Web.UI.HtmlControls.HtmlInputText txtUserName;
        protected global::System.Web.UI.HtmlControls.HtmlInputPassword txtPassword;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl lstRole;
        protected global::System.Web.UI.HtmlControls.HtmlInputText txtEmail;
        protected global::System.Web.UI.HtmlControls.HtmlInputText txtFullName;
        protected global::System.Web.UI.HtmlControls.HtmlInputText txtBirthDay;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl lstGender;
        protected global::System.Web.UI.HtmlControls.HtmlInputText txtPhone;
        protected global::System.Web.UI.HtmlControls.HtmlTextArea txtAddress;
        protected global::System.Web.UI.WebControls.Button btnAdd;
        protected global::System.Web.UI.WebControls.Button btnCancel;
    }
}
