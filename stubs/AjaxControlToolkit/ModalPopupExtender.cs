// Stand-in for the AjaxControlToolkit ModalPopupExtender: does only what the site uses (the popup shows only in a request that called Show()).
using System;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace AjaxControlToolkit
{
    public class ModalPopupExtender : Control
    {
        private bool shown;

        public string TargetControlID { get; set; }

        public string PopupControlID { get; set; }

        public string BackgroundCssClass { get; set; }

        public string CancelControlID { get; set; }

        public string OkControlID { get; set; }

        public void Show()
        {
            shown = true;
        }

        public void Hide()
        {
            shown = false;
        }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            Control popup = NamingContainer.FindControl(PopupControlID);
            if (popup == null)
                throw new InvalidOperationException("ModalPopupExtender '" + ID + "': no control '" + PopupControlID + "' (PopupControlID) found.");
            CssStyleCollection style = popup is WebControl ? ((WebControl)popup).Style : popup is HtmlControl ? ((HtmlControl)popup).Style : null;
            if (style == null)
                return;
            // The toolkit extender also opens the popup in the browser when TargetControlID is
            // clicked; this stub shows it only after Show().
            if (shown)
                style.Remove("display");
            else
                style["display"] = "none";
        }
    }
}
