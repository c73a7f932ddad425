/*
 * Code-behind for a customer grid page: a "DETAIL" row command moves the DetailsView to the record
 * index given as the command argument, then opens the modal popup.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using MVCBaseClasses;
using WebNorthwindCustomer.Models;

namespace WebEsempioMVC
{
    public partial class _Default : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }

        protected void grvCustomer_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            if (e.CommandName == "DETAIL")
            {
                // A DetailsView shows one record per page, so the page index picks the record; a
                // non-numeric argument makes Convert.ToInt32 throw.
                this.ClientDetail.PageIndex = Convert.ToInt32(e.CommandArgument);
                this.mpeUpdate.Show();
            }
        }
    }
}
