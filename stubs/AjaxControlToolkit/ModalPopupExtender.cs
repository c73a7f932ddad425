// Stand-in for the AJAX Control Toolkit's ModalPopupExtender, which no registry serves here: no client
// script; the popup control is shown in the response to a request that called Show, and hidden in
// every other. The cancel control's postback is such another request.
using System;
using System.Web.UI;

namespace AjaxControlToolkit
{
    public class ModalPopupExtender : Control
    {
        private bool shown;

        public string TargetControlID { get; set; }
        public string PopupControlID { get; set; }
        public string CancelControlID { get; set; }

        public void Show()
        {
            shown = true;
        }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            NamingContainer.FindControl(PopupControlID).Visible = shown;
        }
    }
}
