using System;
using System.Collections.Specialized;

namespace CalroMex
{
    // Host shims for Mono, where two WebForms controls behave otherwise than on .NET Framework 4, which the
    // pages were written for. Web.config maps every DropDownList and RadioButton onto these classes.

    // .NET raises TextChanged after a list's SelectedIndexChanged (the hub's village list shows the mutation
    // buttons in ddlvilg_TextChanged); Mono raises only SelectedIndexChanged.
    public class MonoDropDownList : System.Web.UI.WebControls.DropDownList
    {
        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            OnTextChanged(e);
        }
    }

    // .NET leaves a radio button unchecked when its group posts no value; Mono validates the missing value
    // as an event and fails the whole postback.
    public class MonoRadioButton : System.Web.UI.WebControls.RadioButton
    {
        protected override bool LoadPostData(string postDataKey, NameValueCollection postCollection)
        {
            string group = string.IsNullOrEmpty(GroupName) ? UniqueID : UniqueID.Substring(0, UniqueID.LastIndexOf(IdSeparator) + 1) + GroupName;
            if (postCollection[group] == null)
            {
                Checked = false;
                return false;
            }
            return base.LoadPostData(postDataKey, postCollection);
        }
    }
}
