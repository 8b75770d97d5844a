/*
 * Declares five empty DataSet subclasses that add no tables, columns or members to DataSet.
 */
namespace CalroMex
{
    public class dsBojaAppln : System.Data.DataSet { }
    public class dsIkrarAppln : System.Data.DataSet { }
    public class dsVarasAppln : System.Data.DataSet { }
    public class dsGenAppln : System.Data.DataSet { }
    public class dsApplnReceipt : System.Data.DataSet { }
}
