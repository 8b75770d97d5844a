using System;

namespace CalroMex
{
    // Host shim for Mono: on .NET Framework 4 a list's SelectedIndexChanged also raises TextChanged, which the
    // pages handle (the hub's village list shows the mutation buttons in ddlvilg_TextChanged); Mono raises only
    // SelectedIndexChanged. Web.config maps every DropDownList onto this class.
    public class MonoDropDownList : System.Web.UI.WebControls.DropDownList
    {
        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            OnTextChanged(e);
        }
    }
}
