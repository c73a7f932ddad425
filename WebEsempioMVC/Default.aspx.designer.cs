namespace WebEsempioMVC
{
    public partial class _Default
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm FormEsempio;

        protected global::System.Web.UI.ScriptManager ScriptManager1;

        protected global::System.Web.UI.WebControls.GridView grvCustomer;

        protected global::System.Web.UI.WebControls.Button btnHiddenUpdate;

        protected global::AjaxControlToolkit.ModalPopupExtender mpeUpdate;

        protected global::System.Web.UI.WebControls.Panel pnlUpdate;

        protected global::System.Web.UI.WebControls.DetailsView ClientDetail;

        protected global::System.Web.UI.WebControls.ImageButton btnCancelUpdate;

        protected global::System.Web.UI.WebControls.ObjectDataSource objData;
    }
}
